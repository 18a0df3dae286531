// Stands in for the Infragistics.Win.UltraWinGrid.ExcelExport grid exporter of the Infragistics
// Windows Forms controls. It writes the grid's columns and rows to an .xls workbook through NPOI.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Infragistics.Win.UltraWinDataSource;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	/// <summary>
	/// Writes a grid's columns and rows to an .xls workbook.
	/// </summary>
	public class UltraGridExcelExporter : Component
	{
		/// <summary>
		/// One sheet: a first row of column keys, then one row per grid row, as the grid shows them.
		/// </summary>
		public void Export(UltraGrid grid, string fileName)
		{
			List<UltraDataColumn> columns = grid.GetColumns();
			List<UltraGridRow> rows = grid.GetRows();
			HSSFWorkbook workbook = new HSSFWorkbook();
			ISheet sheet = workbook.CreateSheet("Sheet1");
			IRow header = sheet.CreateRow(0);
			for (int c = 0; c < columns.Count; c++)
			{
				header.CreateCell(c).SetCellValue(columns[c].Key);
			}
			for (int r = 0; r < rows.Count; r++)
			{
				IRow sheetRow = sheet.CreateRow(r + 1);
				for (int c = 0; c < columns.Count; c++)
				{
					string key = columns[c].Key;
					object value = rows[r].HasColumn(key) ? rows[r].dataRow[key] : null;
					if (value != null)
						SetValue(sheetRow.CreateCell(c), value);
				}
			}
			using (FileStream stream = new FileStream(fileName, FileMode.Create))
			{
				workbook.Write(stream);
			}
		}

		/// <summary>
		/// Numbers and booleans keep their type; anything else is written as its text.
		/// </summary>
		private static void SetValue(ICell cell, object value)
		{
			TypeCode code = Convert.GetTypeCode(value);
			if (code == TypeCode.Boolean)
				cell.SetCellValue((bool)value);
			else if (code >= TypeCode.SByte && code <= TypeCode.Decimal)
				cell.SetCellValue(Convert.ToDouble(value));
			else
				cell.SetCellValue(value.ToString());
		}
	}
}
