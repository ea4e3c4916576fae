/*
 * Holds the run's data file path in a sequential, 8-byte-packed struct that fits the worklist
 * record's native layout.
 */
namespace EvvoTia
{
    /// <summary>The data file of a worklist run.</summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct SWkl_DataFile
    {
        
        /// <summary>
        /// Natively this is a BSTR pointer, allocated when the struct is marshalled.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string m_bstrDataFilePath;
    }
}
