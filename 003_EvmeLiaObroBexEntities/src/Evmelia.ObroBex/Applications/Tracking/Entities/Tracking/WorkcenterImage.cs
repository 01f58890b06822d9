/*
 * Describes an image attached to a workcenter page, identified by Id, name, workcenter and page.
 * The picture is held either as a Bitmap or as raw encoded bytes.
 */
using System;
using System.Drawing;
using System.IO;

namespace Evmelia.ObroBex.Entities.Tracking
{
    /// <summary>
    ///  Class representing the workcenter damage image
    /// </summary>
    public class WorkcenterImage : BaseEntity
    {
        private Guid _id;
        private string _name;
        private string _wc;
        private string _page;
        private Bitmap _image;
        private byte[] _imageInByte;

        /// <summary>
        /// Table id
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Workcenter page name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Workcenter Code
        /// </summary>
        public string Workcenter
        {
            get { return _wc; }
            set { _wc = value; }
        }

        /// <summary>
        /// Page number in situation computed
        /// </summary>
        public string Page
        {
            get { return _page; }
            set { _page = value; }
        }
        public short PageInt
        {
            // Parses Page on each read: "3" gives 3 and null gives 0, while text that is not a
            // number or is outside the short range throws.
            get { return System.Convert.ToInt16(_page); }
        }


        /// <summary>
        /// Image
        /// </summary>
        public Bitmap WcImage
        {
            get
            {
                // Bytes take precedence: when they are set, each read decodes a new Bitmap from
                // them and ignores the assigned Bitmap. Setting WcImage does not fill the bytes.
                if (_imageInByte != null)
                {
                    MemoryStream ms = new MemoryStream(_imageInByte);
                    return new Bitmap(ms);
                }
                else
                    return _image;
            }
            set { _image = value; }
        }

        public byte[] ImageInByte
        {
            get { return _imageInByte; }
            set { _imageInByte = value; }
        }
    }
}
