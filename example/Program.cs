/*
 * Builds a worklist execution record from the command line, copies it into unmanaged memory and
 * back through the interop marshaller, and prints the user, run type, macro paths and plate
 * barcodes read from that copy. Barcodes get positions in argument order, so arguments "u A B"
 * print plates 1: A and 2: B.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using EvvoTia;

// Arguments: the user name, then two or more plate barcodes.
var info = new SWkl_WorklistExecutionInfo
{
    m_bstrUserName = args[0],
    m_SDataFileDetail = new SWkl_DataFile { m_bstrDataFilePath = "run.d" },
    m_enumRunType = EnumRunType.AcquisitionAndDataAnalysis,
    m_bstrAcqMethodPath = "acq.m",
    m_bstrDAMethodPath = "da.m",
    m_bSynchronousExecution = 1,
    m_bUseBarCode = 1,
    m_bUsePreWorklistMacro = 1,
    m_SPreWorklistMacro = new SWkl_ScriptInfo { m_bstrScriptPath = "pre.mac" },
    m_bUsePostWorklistMacro = 1,
    m_SPostWorklistMacro = new SWkl_ScriptInfo { m_bstrScriptPath = "post.mac" },
    m_pPlateBarCodeDataArray = args.Skip(1).Select((code, i) => new SWkl_PlateBarcoreData { m_lPlatePosition = i + 1, m_bstrBarcode = code }).ToArray(),
};

// The block is sized from the marshalled layout, not the managed one.
var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<SWkl_WorklistExecutionInfo>());
// False is passed because the fresh block holds nothing to free yet.
Marshal.StructureToPtr(info, ptr, false);
var back = Marshal.PtrToStructure<SWkl_WorklistExecutionInfo>(ptr);
// Frees the strings the marshaller allocated inside the block; it must precede FreeHGlobal, and
// back keeps managed copies.
Marshal.DestroyStructure<SWkl_WorklistExecutionInfo>(ptr);
Marshal.FreeHGlobal(ptr);

Console.WriteLine($"User {back.m_bstrUserName}, {back.m_enumRunType}, macros {back.m_SPreWorklistMacro.m_bstrScriptPath} {back.m_SPostWorklistMacro.m_bstrScriptPath}");
// The array field is typed as Array, so the loop names the element type to cast each item.
foreach (SWkl_PlateBarcoreData plate in back.m_pPlateBarCodeDataArray)
    Console.WriteLine($"Plate {plate.m_lPlatePosition}: {plate.m_bstrBarcode}");
