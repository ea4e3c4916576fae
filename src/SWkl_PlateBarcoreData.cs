/*
 * Pairs a plate position with its barcode as a sequential struct packed to 8 bytes, the element
 * type of the record's plate array.
 */
namespace EvvoTia
{
    /// <summary>One plate's position and barcode.</summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct SWkl_PlateBarcoreData
    {
        
        /// <summary>
        /// A 4-byte integer; the example numbers plates from 1.
        /// </summary>
        public int m_lPlatePosition;
        
        /// <summary>
        /// The BSTR pointer follows the int, so 64-bit alignment pads between them.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string m_bstrBarcode;
    }
}
