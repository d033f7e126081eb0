/*
 * Declares entry points into the native SMXLSLib.dll for reading spreadsheet files: opening and
 * closing a file, then querying sheets, cells, formulas, sizes, named ranges and summary data,
 * plus converting a whole file to another format. XLSOpenFile or XLSOpenFileW returns an IntPtr
 * handle, and every per-file call takes that handle as its first argument until XLSCloseFile is
 * called with it. Text comes back through ref string parameters together with a capacity argument.
 * Several calls have a paired Length call for sizing that capacity, and the shown caller instead
 * pads each string to 255 characters and passes 255. Names ending in W or _W marshal text as
 * UTF-16 (LPWStr); the rest use LPStr, the ANSI code page.
 */
using System;
using System.Runtime.InteropServices;

namespace SMXLSLib
{
    /// <summary>
    /// This class is a .NET wrapper to original DLL SMXLSLib.dll
    /// </summary>
    public class ExcelReader
    {
        //Functions

        //information subroutines
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSAboutLib")]
        public static extern void XLSAboutLib();

        //base file routines
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSOpenFile")]
        public static extern IntPtr XLSOpenFile([MarshalAs(UnmanagedType.LPStr)] string AFileName);
        /// <summary>
        /// The wide variant passes the path as UTF-16, so names that the ANSI code page cannot
        /// represent reach the native side intact. frmMain opens files through this variant and
        /// then reads them with the ANSI sheet and cell calls on the same handle.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSOpenFileW")]
        public static extern IntPtr XLSOpenFileW([MarshalAs(UnmanagedType.LPWStr)] string AFileName);

        /// <summary>
        /// frmMain calls this once, after the loops over every sheet, row and column have finished
        /// using the handle.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSCloseFile")]
        public static extern void XLSCloseFile(IntPtr AHandle);

        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetVersion")]
        public static extern int XLSGetVersion(IntPtr AHandle);
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetFileType")]
        public static extern string XLSGetFileType(IntPtr AHandle);
        /// <summary>
        /// With no MarshalAs attribute, the bool return value is marshalled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSIsEncrypted")]
        public static extern bool XLSIsEncrypted(IntPtr AHandle);

        //sheet routines
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetSheetCount")]
        public static extern int XLSGetSheetCount(IntPtr AHandle);
        /// <summary>
        /// Looks up a sheet by its caption and returns an int index, which the other sheet and cell
        /// calls take as SheetIndex.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetSheetIndexByName")]
        public static extern int XLSGetSheetIndexByName(IntPtr AHandle, [MarshalAs(UnmanagedType.LPStr)] string SheetName);
        /// <summary>
        /// Same lookup as XLSGetSheetIndexByName, but the name is sent as UTF-16.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetSheetIndexByNameW")]
        public static extern int XLSGetSheetIndexByNameW(IntPtr AHandle, [MarshalAs(UnmanagedType.LPWStr)] string SheetName);
        /// <summary>
        /// Fills Caption, RowCount and ColCount through ref. frmMain pads Caption to 255
        /// characters, passes 255 as MaxLen, and uses the two counts as exclusive upper bounds for
        /// zero-based loops. For example, a RowCount of 3 yields rows 0, 1 and 2.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetSheetInfo")]
        public static extern void XLSGetSheetInfo(IntPtr AHandle, int SheetIndex, [MarshalAs(UnmanagedType.LPStr)] ref string Caption, int MaxLen, ref int RowCount, ref int ColCount);
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetSheetInfoW")]
        public static extern void XLSGetSheetInfoW(IntPtr AHandle, int SheetIndex, [MarshalAs(UnmanagedType.LPWStr)] ref string Caption, int MaxLen, ref int RowCount, ref int ColCount);
        /// <summary>
        /// A caller can use this length to size the Caption buffer and MaxLen for XLSGetSheetInfo
        /// instead of using a fixed 255.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetSheetNameLength")]
        public static extern int XLSGetSheetNameLength(IntPtr AHandle, int SheetIndex);

        //cell routines
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetCellType")]
        public static extern ExcelReader.CellType XLSGetCellType(IntPtr AHandle, int SheetIndex, int Row, int Column);
        /// <summary>
        /// frmMain calls this with zero-based Row and Column values and a buffer padded to MaxLen
        /// characters.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetCellValue")]
        public static extern void XLSGetCellValue(IntPtr AHandle, int SheetIndex, int Row, int Column, int MaxLen, [MarshalAs(UnmanagedType.LPStr)]ref string Value);
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetCellValue_W")]
        public static extern void XLSGetCellValue_W(IntPtr AHandle, int SheetIndex, int Row, int Column, int MaxLen, [MarshalAs(UnmanagedType.LPWStr)]ref string Value);
        /// <summary>
        /// A caller can use this length to choose the buffer size and MaxLen for XLSGetCellValue or
        /// XLSGetCellValue_W.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetCellValueLength")]
        public static extern int XLSGetCellValueLength(IntPtr AHandle, int SheetIndex, int Row, int Column);
        /// <summary>
        /// Each of the two text outputs has its own capacity argument. Style and the two alignments
        /// come back as single bytes, while size and both colours are ints.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetCellAttr")]
        public static extern void XLSGetCellAttr(IntPtr AHandle, int SheetIndex, int Row, int Column,
            [MarshalAs(UnmanagedType.LPStr)] ref string FormatMask, int FormatMaxLen,
            [MarshalAs(UnmanagedType.LPStr)] ref string FontName, int FontNameMaxLen,
            ref byte FontStyle, ref int FontSize,
            ref int FontColor, ref int Background,
            ref byte HorAlignment, ref byte VerAlignment);
        /// <summary>
        /// Takes the Range as input text and returns the values through Value. Unlike the
        /// single-cell reads, this call has no capacity argument.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetRangeValues")]
        public static extern void XLSGetRangeValues(IntPtr AHandle, int SheetIndex,
                [MarshalAs(UnmanagedType.LPStr)] string Range,
                [MarshalAs(UnmanagedType.LPStr)] ref string Value);

        //cell formula routines
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetCellFormula")]
        public static extern void XLSGetCellFormula(IntPtr AHandle, int SheetIndex, int Row, int Column, int MaxLen, [MarshalAs(UnmanagedType.LPStr)] ref string Value);
        /// <summary>
        /// Pairs with the MaxLen of XLSGetCellFormula, in the same way XLSGetCellValueLength pairs
        /// with XLSGetCellValue.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetCellFormulaLength")]
        public static extern int XLSGetCellFormulaLength(IntPtr AHandle, int SheetIndex, int Row, int Column);
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSIsCellFormula")]
        public static extern bool XLSIsCellFormula(IntPtr AHandle, int SheetIndex, int Row, int Column);

        //subroutines for receiving sizes
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetColumnWidth")]
        public static extern int XLSGetColumnWidth(IntPtr AHandle, int SheetIndex, int Column);
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetRowHeight")]
        public static extern int XLSGetRowHeight(IntPtr AHandle, int SheetIndex, int Row);

        //name range routines
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetNamedRangeCount")]
        public static extern int XLSGetNamedRangeCount(IntPtr AHandle);
        /// <summary>
        /// Reports both lengths through ref, so their results can serve as NameLen and FormulaLen
        /// for the Info calls below.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetNamedRangeLength")]
        public static extern void XLSGetNamedRangeLength(IntPtr AHandle, int Index, ref int NameLen, ref int FormulaLen);
        /// <summary>
        /// Index is a position counted against the value of XLSGetNamedRangeCount.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetNamedRangeInfo")]
        public static extern void XLSGetNamedRangeInfo(IntPtr AHandle, int Index, [MarshalAs(UnmanagedType.LPStr)] ref string Name, int NameLen, [MarshalAs(UnmanagedType.LPStr)] ref string Formula, int FormulaLen);
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetNamedRangeInfo_W")]
        public static extern void XLSGetNamedRangeInfo_W(IntPtr AHandle, int Index, [MarshalAs(UnmanagedType.LPWStr)] ref string Name, int NameLen, [MarshalAs(UnmanagedType.LPWStr)] ref string Formula, int FormulaLen);

        //conversion routines
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSConvertToCSV")]
        public static extern void XLSConvertToCSV([MarshalAs(UnmanagedType.LPStr)] string XLSFileName, [MarshalAs(UnmanagedType.LPStr)] string CSVFileName, [MarshalAs(UnmanagedType.LPStr)] string FieldDelimiter, [MarshalAs(UnmanagedType.LPStr)] string TextQualifier, int SheetIndex);
        /// <summary>
        /// Like the other conversion calls, this one takes file names rather than an open handle,
        /// plus the index of the sheet to convert.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSConvertToHTML")]
        public static extern void XLSConvertToHTML([MarshalAs(UnmanagedType.LPStr)] string XLSFileName, [MarshalAs(UnmanagedType.LPStr)] string HTMLFileName, int SheetIndex);
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSConvertToXML")]
        public static extern void XLSConvertToXML([MarshalAs(UnmanagedType.LPStr)] string XLSFileName, [MarshalAs(UnmanagedType.LPStr)] string XMLFileName, int SheetIndex);
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSConvertToExcelXML")]
        public static extern void XLSConvertToExcelXML([MarshalAs(UnmanagedType.LPStr)] string XLSFileName, [MarshalAs(UnmanagedType.LPStr)] string XMLFileName, int SheetIndex);
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSConvertToLotus123")]
        public static extern void XLSConvertToLotus123([MarshalAs(UnmanagedType.LPStr)] string XLSFileName, [MarshalAs(UnmanagedType.LPStr)] string WKSFileName, int SheetIndex);

        //summary information
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetSummaryInformation")]
        public static extern void XLSGetSummaryInformation(IntPtr AHandle, [MarshalAs(UnmanagedType.LPStr)]ref string Info, int MaxLen);
        /// <summary>
        /// Its result can serve as MaxLen for XLSGetSummaryInformation.
        /// </summary>
        [DllImportAttribute("SMXLSLib.dll", EntryPoint = "XLSGetSummaryInformationLength")]
        public static extern int XLSGetSummaryInformationLength(IntPtr AHandle);

        //defines

        //result type
        public enum CellType
        {
            /// <summary>
            /// XLSGetCellType returns its native int as this enum. Values 1 through 9 are named,
            /// and any other int still converts to CellType but matches no member.
            /// </summary>
            xctEmpty = 1,
            xctString = 2,
            xctInteger = 3,
            xctDecimal = 4,
            xctDateTime = 5,
            xctBoolean = 6,
            xctMemo = 7,
            xctDate = 8,
            xctTime = 9,
            /// <summary>
            /// Because this member is zero, it is also the value of default(CellType).
            /// </summary>
            xctUnknown = 0
        }
    }
}
