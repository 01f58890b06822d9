/*
 * Builds selectable items for the five ClassType values, each carrying the enum value as Code and
 * its database code, not a translated text, as Description. An optional filter narrows and
 * reorders that list.
 */
using Evmelia.ObroBex.Entities.List;

namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public static class ClassTypeEnumList
  {
    #region ListMethods

    public static EntityCollection<EnumListItem> ClassTypeListItems()
    {
      // A null filter means no filtering, so all five items come back in Type1A to Type4 order.
      return ClassTypeListItems(null);
    }

    public static EntityCollection<EnumListItem> ClassTypeListItems(ClassType[] filter)
    {
      EntityCollection<EnumListItem> result = new EntityCollection<EnumListItem>();

      EnumListItem enumItem = new EnumListItem();
      enumItem.Code = ClassType.Type1A;
      enumItem.Description = ClassTypeEnum.ClassTypeEnumToDb(ClassType.Type1A);
      result.Add(enumItem);

      enumItem = new EnumListItem();
      enumItem.Code = ClassType.Type1B;
      enumItem.Description = ClassTypeEnum.ClassTypeEnumToDb(ClassType.Type1B);
      result.Add(enumItem);

      enumItem = new EnumListItem();
      enumItem.Code = ClassType.Type2;
      enumItem.Description = ClassTypeEnum.ClassTypeEnumToDb(ClassType.Type2);
      result.Add(enumItem);

      enumItem = new EnumListItem();
      enumItem.Code = ClassType.Type3;
      enumItem.Description = ClassTypeEnum.ClassTypeEnumToDb(ClassType.Type3);
      result.Add(enumItem);

      enumItem = new EnumListItem();
      enumItem.Code = ClassType.Type4;
      enumItem.Description = ClassTypeEnum.ClassTypeEnumToDb(ClassType.Type4);
      result.Add(enumItem);


      // Filtro
      if (filter != null && filter.Length > 0)
      {
        // The output follows the filter's order, not the base list's: filter {Type3, Type1A}
        // yields CL3 then CL1A. A value repeated in the filter adds its item twice, and values
        // outside the five add nothing.
        EntityCollection<EnumListItem> filteredItems = new EntityCollection<EnumListItem>();
        //Filtro tutti gli elmenti
        for (int i = 0; i < filter.Length; i++)
        {
          foreach (EnumListItem enumItem2 in result)
          {
            if (filter[i] == ((ClassType)enumItem2.Code)) filteredItems.Add(enumItem2);
          }
        }
        result = filteredItems;
      }

      return result;
    }

    #endregion

  }
}
