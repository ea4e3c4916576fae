/*
 * Holds one macro script path as a sequential, 8-byte-packed struct; the record uses it for its
 * macro fields.
 */
namespace EvvoTia
{
    /// <summary>A macro script that a worklist runs.</summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct SWkl_ScriptInfo
    {
        
        /// <summary>
        /// Stored natively as a BSTR pointer.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string m_bstrScriptPath;
    }
}
