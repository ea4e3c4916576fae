/*
 * Pins the native shape of the worklist types. One test checks the record's field order and types,
 * the nested structs' layout, and the plate array's marshalling metadata; the other round-trips
 * nested structs through unmanaged memory.
 */
using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Runtime.InteropServices;
using EvvoTia;
using Xunit;

public class WorklistExecutionInfoTests
{
    [Fact]
    public void SettingsKeepTheirNativeLayout()
    {
        // GetFields promises no order, but metadata tokens follow declaration order, which
        // sequential layout uses natively.
        var fields = typeof(SWkl_WorklistExecutionInfo).GetFields().OrderBy(f => f.MetadataToken).Select(f => f.FieldType.Name + " " + f.Name);
        // Any rename, reorder, insertion or type change breaks this string.
        Assert.Equal("String m_bstrUserName, SWkl_DataFile m_SDataFileDetail, EnumRunType m_enumRunType, " +
            "String m_bstrMethodExecutionType, String m_bstrAcqMethodPath, String m_bstrDAMethodPath, " +
            "Int16 m_bSynchronousExecution, Int16 m_bStopWorklistOnDAError, Int16 m_bOverLappedInjection, " +
            "Int16 m_bUseBarCode, Int16 m_bInjectOnMismatch, Int32 m_lThresholdDiskSpace, Int32 m_lNReadyTimeOut, " +
            "Int16 m_bUsePreWorklistMacro, SWkl_ScriptInfo m_SPreWorklistMacro, Int16 m_bUsePostWorklistMacro, " +
            "SWkl_ScriptInfo m_SPostWorklistMacro, Int16 m_bRunAcqCleanMacroOnError, SWkl_ScriptInfo m_SAcqCleanMacro, " +
            "String m_bstrDescription, Int16 m_bClearSelection, String m_bstrReportOutputPath, Int16 m_bCombineReportOutput, " +
            "String m_bstrCombinedReportOutputFile, Int16 m_bCombineOutputbyPlate, Array m_pPlateBarCodeDataArray",
            string.Join(", ", fields));
        foreach (var type in new[] { typeof(SWkl_DataFile), typeof(SWkl_ScriptInfo), typeof(SWkl_PlateBarcoreData) })
            Assert.True(type.IsValueType && type.IsLayoutSequential && type.StructLayoutAttribute.Pack == 8);

        // Reads the raw field marshalling descriptor from the assembly file that defines the
        // structs.
        using var pe = new PEReader(File.OpenRead(typeof(SWkl_PlateBarcoreData).Assembly.Location));
        var md = pe.GetMetadataReader();
        // Single throws if the field is absent or defined twice.
        var array = md.FieldDefinitions.Select(md.GetFieldDefinition).Single(f => md.GetString(f.Name) == "m_pPlateBarCodeDataArray");
        // The descriptor holds the native type, then the element variant type, then the record
        // type name, so reads must keep this order.
        var blob = md.GetBlobReader(array.GetMarshallingDescriptor());
        Assert.Equal((byte)UnmanagedType.SafeArray, blob.ReadByte());
        Assert.Equal((int)VarEnum.VT_RECORD, blob.ReadCompressedInteger());
        Assert.Equal(typeof(SWkl_PlateBarcoreData).FullName, blob.ReadSerializedString());
    }

    [Fact]
    public void PartsCrossIntoNativeMemoryAndBack()
    {
        RoundTrip(new SWkl_PlateBarcoreData { m_lPlatePosition = 3, m_bstrBarcode = "P3" }, "m_bstrBarcode", "P3");
        RoundTrip(new SWkl_ScriptInfo { m_bstrScriptPath = "pre.mac" }, "m_bstrScriptPath", "pre.mac");
    }

    /// <summary>
    /// Marshals value, checks the string at the named field's offset, then compares the copy read
    /// back.
    /// </summary>
    static void RoundTrip<T>(T value, string bstrField, string bstr)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
        Marshal.StructureToPtr(value, ptr, false);
        // The field holds a BSTR pointer, so the pointer is read at its offset and decoded.
        Assert.Equal(bstr, Marshal.PtrToStringBSTR(Marshal.ReadIntPtr(ptr, (int)Marshal.OffsetOf<T>(bstrField))));
        // Struct equality compares fields, including strings by content.
        Assert.Equal(value, Marshal.PtrToStructure<T>(ptr));
        // Frees the BSTRs before the block itself is released.
        Marshal.DestroyStructure<T>(ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
