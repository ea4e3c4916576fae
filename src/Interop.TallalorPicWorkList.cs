/*
 * Defines a struct that carries batch-run settings across COM into native code. Strings travel as
 * BSTRs, flags as 16-bit integers, and the script and data-file structs are laid out inline. Plate
 * barcode records go as a SAFEARRAY. Declaration order and packing fix the native layout, so
 * fields must keep this order.
 */
namespace EvvoTia
{
    /// <summary>
    /// Sequential layout places fields in declaration order, each aligned to at most 8 bytes, so
    /// inserting or reordering fields shifts the offsets the native side reads.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    [System.Runtime.InteropServices.GuidAttribute("F56F0081-5B7C-11D5-9937-0060B0C344A9")]
    public struct SWkl_WorklistExecutionInfo
    {
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string m_bstrUserName;
        
        public SWkl_DataFile m_SDataFileDetail;
        
        public EnumRunType m_enumRunType;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string m_bstrMethodExecutionType;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string m_bstrAcqMethodPath;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string m_bstrDAMethodPath;
        
        /// <summary>
        /// Flags are declared as short rather than bool, so each takes two bytes in the native
        /// layout.
        /// </summary>
        public short m_bSynchronousExecution;
        
        public short m_bStopWorklistOnDAError;
        
        public short m_bOverLappedInjection;
        
        public short m_bUseBarCode;
        
        public short m_bInjectOnMismatch;
        
        public int m_lThresholdDiskSpace;
        
        public int m_lNReadyTimeOut;
        
        /// <summary>
        /// Each Use flag comes directly before the script struct it enables, which keeps each pair
        /// together in the layout.
        /// </summary>
        public short m_bUsePreWorklistMacro;
        
        public SWkl_ScriptInfo m_SPreWorklistMacro;
        
        public short m_bUsePostWorklistMacro;
        
        public SWkl_ScriptInfo m_SPostWorklistMacro;
        
        public short m_bRunAcqCleanMacroOnError;
        
        public SWkl_ScriptInfo m_SAcqCleanMacro;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string m_bstrDescription;
        
        public short m_bClearSelection;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string m_bstrReportOutputPath;
        
        public short m_bCombineReportOutput;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string m_bstrCombinedReportOutputFile;
        
        public short m_bCombineOutputbyPlate;
        
        /// <summary>
        /// Declared as System.Array but marshaled as a SAFEARRAY of VT_RECORD elements, so every
        /// element must be an SWkl_PlateBarcoreData.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(SWkl_PlateBarcoreData))]
        public System.Array m_pPlateBarCodeDataArray;
    }
}
