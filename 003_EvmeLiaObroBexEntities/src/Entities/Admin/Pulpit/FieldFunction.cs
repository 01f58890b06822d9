/*
 * Keeps a FieldFunctionItem with a visible flag and an editable flag for each value of
 * EnumFieldFunction, and turns that list into and out of a small XML-like text. Init fills the
 * list in enum order, so each function has an entry until callers change the public Functions
 * list. The string constructor and Deserialize start from Init(true), then overwrite the flags of
 * each function named in the text. Serialize writes one row per item in the same shape. Parsing
 * splits strings and uses no XML parser, so the attributes must come in the order id, visible,
 * editable.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Admin.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Admin.Pulpit
{
    /*      
        <FieldFunctions>
	        <FieldFunction id="OF_Label" visible="false" editable="false"/>
        </FieldFunctions>
    */

    public class FieldFunction
    {
        /// <summary>
        /// Exposes the live list, so callers who add or remove items change what every lookup and
        /// the indexer see.
        /// </summary>
        public List<FieldFunctionItem> Functions { get { return _functions; } }
        private List<FieldFunctionItem> _functions = new List<FieldFunctionItem>();

        #region ctor
        public FieldFunction()
        {
            Init();
        }

        /// <summary>
        /// Parameterless Init leaves every flag false.
        /// </summary>
        void Init()
        {
            Init(false);
        }

        void Init(bool initVisibleEditable)
        {
            // Clearing first lets Deserialize call Init again on an existing instance without
            // duplicating items.
            _functions.Clear();
            foreach (EnumFieldFunction f in Enum.GetValues(typeof(EnumFieldFunction)))
            {
                switch (f)
                {
                    // remove disabled function on creation wizard
                    case EnumFieldFunction.Maintenance_Asset:
                    case EnumFieldFunction.Maintenance_Request:
                    case EnumFieldFunction.Maintenance_Intervention:
                    case EnumFieldFunction.Touch_Keyboard:
                        // These four functions get false/false whatever initVisibleEditable says,
                        // so Deserialize starts them hidden and read-only. A row in the text can
                        // still turn them on.
                        _functions.Add(new FieldFunctionItem(f, false, false));
                        break;
                    default:
                        _functions.Add(new FieldFunctionItem(f, initVisibleEditable, initVisibleEditable));
                        break;
                }
                
            }
        }

        /// <summary>
        /// Starts from all-false items and copies each flag from ff by function. When ff is null,
        /// or for a function ff has no entry for, the flag stays false.
        /// </summary>
        public FieldFunction(FieldFunction ff)
        {
            Init();
            if (ff != null)
            {
                foreach (FieldFunctionItem f in _functions)
                {
                    f.Visible = ff.IsVisible(f.Function);
                    f.Editable = ff.IsEditable(f.Function);
                }
            }
        }
        #endregion
        /// <summary>
        /// The Init call here is replaced at once by Deserialize, which runs Init(true) itself.
        /// </summary>
        public FieldFunction(string xml)
        {
            Init();
            Deserialize(xml);
        }

        /// <summary>
        /// Linear scan that returns the first matching item's flag. An unknown function yields
        /// false here, while IsVisibleNullable yields null, so callers can tell a missing entry
        /// from a hidden one.
        /// </summary>
        public bool IsVisible(EnumFieldFunction s)
        {
            foreach (FieldFunctionItem item in _functions)
            {
                if (item.Function == s)
                {
                    return item.Visible;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan as IsVisible, for the editable flag, and also false when no entry matches.
        /// </summary>
        public bool IsEditable(EnumFieldFunction s)
        {
            foreach (FieldFunctionItem item in _functions)
            {
                if (item.Function == s)
                {
                    return item.Editable;
                }
            }
            return false;
        }

        public bool? IsVisibleNullable(EnumFieldFunction s)
        {
            foreach (FieldFunctionItem item in _functions)
            {
                if (item.Function == s)
                {
                    return  item.Visible;
                }
            }
            return null;
        }

        public bool? IsEditableNullable(EnumFieldFunction s)
        {
            foreach (FieldFunctionItem item in _functions)
            {
                if (item.Function == s)
                {
                    return item.Editable;
                }
            }
            return null;
        }

        /// <summary>
        /// Writes the items in list order, each on its own line, wrapped in opening and closing
        /// FieldFunctions lines.
        /// </summary>
        public string Serialize()
        {
            System.Text.StringBuilder serialization = new System.Text.StringBuilder();
            serialization.AppendLine("<FieldFunctions>");
            foreach (FieldFunctionItem f in _functions)
            {
                serialization.AppendLine(CreateRow(f.Function.ToString(), f.Visible, f.Editable));
            }
            serialization.AppendLine("</FieldFunctions>");
            return serialization.ToString();
        }

        public void Deserialize(string xml)
        {
            // initialize with all visible and editable
            Init(true);

            List<FieldFunctionItem> ffs = new List<FieldFunctionItem>();

            // split by tag
            string[] rows = xml.Replace("<FieldFunction ", "§").Split('§');
            // Replacing each tag opener with the marker and splitting on it leaves every row
            // starting at its attributes. The first piece holds the opening FieldFunctions tag and
            // has no id=, so it is skipped. The plural tag is not split because its name is
            // followed by s, not a space.
            foreach (string row in rows)
            {
                // only the <FieldFunction id=....> tags
                if (row.Contains("id=") && row.Contains("visible=") && row.Contains("editable="))
                {
                    // GetRowValue overwrites these defaults. When it fails it resets them to None,
                    // false, false, and the loop below then applies those values to the None item,
                    // since Init adds every enum value, None included.
                    EnumFieldFunction id = EnumFieldFunction.None;
                    bool v = false;
                    bool e = false;

                    GetRowValue(row, ref id, ref v, ref e);
                    // Only the first item with a matching function is updated, so a function named
                    // twice in the text ends with the flags of its last row.
                    foreach(FieldFunctionItem item in _functions)
                    {
                        if (item.Function == id)
                        {
                            item.Visible = v;
                            item.Editable = e;
                            ffs.Add(item);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The getter throws KeyNotFoundException when no item has the function. The setter
        /// replaces the item at that position, or appends value if there is none.
        /// </summary>
        public FieldFunctionItem this[EnumFieldFunction function]
        {
            get
            {
                FieldFunctionItem ffi = GetItemByFunction(function);
                if (ffi == null)
                    throw new KeyNotFoundException();
                return ffi;
            }
            set
            {
                int index = GetItemIndexByFunction(function);
                if ((-1).Equals(index)) // If the item does not exists then add it
                {
                    Functions.Add(value);
                }
                else
                {
                    Functions[index] = value;
                }
            }// set
        }

        /// <summary>
        /// Splits on '=' and then on quotes. For the row id="Touch_Keyboard" visible="True"
        /// editable="False"/ the pieces after each '=' give Touch_Keyboard, True and False as
        /// sub[1]. Enum.Parse is case-sensitive here. Any exception, such as an unknown id or a
        /// missing piece, is caught and becomes None, false, false.
        /// </summary>
        void GetRowValue(string row, ref EnumFieldFunction id, ref bool visible, ref bool editable)
        {
            try
            {
                string [] vls = row.Split('=');
                string[] sub = vls[1].Split('"');
                id = (EnumFieldFunction)Enum.Parse(typeof(EnumFieldFunction), sub[1]);

                sub = vls[2].Split('"');
                visible = Convert.ToBoolean(sub[1]);

                sub = vls[3].Split('"');
                editable = Convert.ToBoolean(sub[1]);

            }
            catch
            {
                id = EnumFieldFunction.None;
                visible = false;
                editable = false;
            }
        }

        /// <summary>
        /// Returns null rather than throwing when the function is absent; the indexer getter turns
        /// that null into an exception.
        /// </summary>
        protected FieldFunctionItem GetItemByFunction(EnumFieldFunction function)
        {
            int index = Functions.FindIndex(item => function.Equals(item.Function));
            return (index == -1) ? null : Functions[index];
        }
        
        /// <summary>
        /// Returns -1 when the function is absent, which the indexer setter treats as an append.
        /// </summary>
        protected int GetItemIndexByFunction(EnumFieldFunction function) 
        {
            int index = Functions.FindIndex(item => function.Equals(item.Function));
            return index;
        }

        /// <summary>
        /// Produces a row such as FieldFunction id="Touch_Keyboard" visible="False"
        /// editable="False". bool.ToString writes True or False, which Convert.ToBoolean reads back
        /// without regard to case.
        /// </summary>
        string CreateRow(string id, bool visible, bool editable)
        {
            return String.Format("  <FieldFunction id={0} visible={1} editable={2}/>", "\"" + id + "\"", "\"" + visible.ToString() + "\"", "\"" + editable.ToString() + "\"");
        }
    }

    /// <summary>
    /// Holds one function's flags. The fields default to None, false, false, and the constructor
    /// overwrites all three.
    /// </summary>
    public class FieldFunctionItem
    {
        private EnumFieldFunction _function = EnumFieldFunction.None;
        private bool _visible = false;
        private bool _editable = false;

        public EnumFieldFunction Function { get { return _function; } set { _function = value; } }
        public bool Visible { get { return _visible; } set { _visible = value; } }
        public bool Editable { get { return _editable; } set { _editable = value; } }

        public FieldFunctionItem(EnumFieldFunction fnc, bool vis, bool edt)
        {
            _function = fnc;
            _visible = vis;
            _editable = edt;
        }
    }

}
