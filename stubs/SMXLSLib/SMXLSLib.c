/* Stand-in for the vendor's native SMXLSLib.dll, which cannot be had here.
 * It exports only the entry points that the form calls, with the signatures of their
 * DllImport declarations in src/SMXLSLib/ExcelReader.cs, and reads .xls workbooks
 * through FreeXL (Debian's libfreexl-dev). Built by cs_XLSLib.csproj into libSMXLSLib.so. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <freexl.h>

/* Writes s into the caller's buffer in place: at most maxLen bytes, never half a UTF-8
 * character, and a NUL. */
static void put_text(char **buf, int maxLen, const char *s)
{
    size_t n = strlen(s);
    if (buf == NULL || *buf == NULL || maxLen < 0)
        return;
    if (n > (size_t)maxLen) {
        n = (size_t)maxLen;
        while (n > 0 && ((unsigned char)s[n] & 0xC0) == 0x80)
            n--;
    }
    memcpy(*buf, s, n);
    (*buf)[n] = '\0';
}

void XLSAboutLib(void)
{
    printf("SMXLSLib stand-in, reading .xls workbooks through FreeXL %s\n", freexl_version());
    fflush(stdout);
}

/* The name comes as UTF-16; FreeXL takes a UTF-8 path. Backslashes separate folders, as on
 * Windows. */
void *XLSOpenFileW(const unsigned short *AFileName)
{
    char path[4096];
    size_t n = 0;
    const void *handle = NULL;
    if (AFileName == NULL)
        return NULL;
    for (; *AFileName && n + 4 < sizeof path; AFileName++) {
        unsigned long c = *AFileName;
        if (c >= 0xD800 && c < 0xDC00 && AFileName[1] >= 0xDC00 && AFileName[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++AFileName - 0xDC00);
        if (c == '\\')
            c = '/';
        if (c < 0x80) {
            path[n++] = (char)c;
        } else if (c < 0x800) {
            path[n++] = (char)(0xC0 | c >> 6);
            path[n++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            path[n++] = (char)(0xE0 | c >> 12);
            path[n++] = (char)(0x80 | (c >> 6 & 0x3F));
            path[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            path[n++] = (char)(0xF0 | c >> 18);
            path[n++] = (char)(0x80 | (c >> 12 & 0x3F));
            path[n++] = (char)(0x80 | (c >> 6 & 0x3F));
            path[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    path[n] = '\0';
    if (freexl_open(path, &handle) != FREEXL_OK) {
        if (handle != NULL)
            freexl_close(handle);
        return NULL;
    }
    return (void *)handle;
}

void XLSCloseFile(void *AHandle)
{
    if (AHandle != NULL)
        freexl_close(AHandle);
}

int XLSGetSheetCount(void *AHandle)
{
    unsigned int count = 0;
    if (AHandle == NULL || freexl_get_info(AHandle, FREEXL_BIFF_SHEET_COUNT, &count) != FREEXL_OK)
        return 0;
    return (int)count;
}

void XLSGetSheetInfo(void *AHandle, int SheetIndex, char **Caption, int MaxLen, int *RowCount, int *ColCount)
{
    const char *name = NULL;
    unsigned int rows = 0;
    unsigned short cols = 0;
    if (AHandle == NULL || freexl_get_worksheet_name(AHandle, SheetIndex, &name) != FREEXL_OK
        || freexl_select_active_worksheet(AHandle, SheetIndex) != FREEXL_OK
        || freexl_worksheet_dimensions(AHandle, &rows, &cols) != FREEXL_OK)
        return;
    put_text(Caption, MaxLen, name ? name : "");
    *RowCount = (int)rows;
    *ColCount = (int)cols;
}

void XLSGetCellValue(void *AHandle, int SheetIndex, int Row, int Column, int MaxLen, char **Value)
{
    FreeXL_CellValue cell;
    char text[32] = "";
    const char *s = text;
    if (AHandle == NULL || freexl_select_active_worksheet(AHandle, SheetIndex) != FREEXL_OK
        || freexl_get_cell_value(AHandle, Row, Column, &cell) != FREEXL_OK)
        cell.type = FREEXL_CELL_NULL;
    switch (cell.type) {
    case FREEXL_CELL_INT:
        snprintf(text, sizeof text, "%d", cell.value.int_value);
        break;
    case FREEXL_CELL_DOUBLE:
        /* the fewest digits that read back as the same number */
        for (int digits = 1; digits <= 17; digits++) {
            snprintf(text, sizeof text, "%.*g", digits, cell.value.double_value);
            if (strtod(text, NULL) == cell.value.double_value)
                break;
        }
        break;
    case FREEXL_CELL_TEXT:
    case FREEXL_CELL_SST_TEXT:
    case FREEXL_CELL_DATE:
    case FREEXL_CELL_DATETIME:
    case FREEXL_CELL_TIME:
        s = cell.value.text_value ? cell.value.text_value : "";
        break;
    }
    put_text(Value, MaxLen, s);
}
