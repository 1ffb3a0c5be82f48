/*
 * Groups the catalog elements imported for one vendor id and name. The catalog form shows each
 * vendor as a tree node with its Elements beneath it.
 */
using System.Collections.Generic;

namespace IODD_Catalog
{
    /// <summary>
    /// A vendor of the catalog with the IODDs imported for its devices.
    /// </summary>
    public class Vendor
    {
        public int VendorId { get; private set; }

        public string VendorName { get; private set; }

        /// <summary>
        /// Created empty by the constructor; AddItem appends without checking for duplicates.
        /// </summary>
        public List<Element> Elements { get; private set; }

        public Vendor(int vendorId, string vendorName)
        {
            VendorId = vendorId;
            VendorName = vendorName;
            Elements = new List<Element>();
        }

        public void AddItem(Element element)
        {
            Elements.Add(element);
        }

        public int Count()
        {
            return Elements.Count;
        }

        public override string ToString()
        {
            return VendorName;
        }
    }
}
