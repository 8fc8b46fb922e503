/*
 * Exports the on-screen header fields, an optional marked image and a list of photos with their
 * text fields into a new Excel workbook through COM interop, then saves it to the given path. One
 * static routine drives a hidden Excel instance. It sets up an A4 portrait sheet, writes a header
 * block and the marked image above row 60, and then lays out the photos three per 59-row group,
 * each with bordered text boxes beside it. Static fields set the margins, the grid size and the
 * anchor rows and columns. Each cell write sits in its own try block that releases its COM
 * reference, and any failure only flags the result, which decides whether the workbook is saved.
 */
using System;
using System.Windows.Forms;
using System.Reflection;	//Missingを使用する場合に必要
using System.Drawing;

//参照設定にMicrosoft Excel 12.0 Object Library（Excelのバージョンによって変更）を追加する。
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace OpenCvShp_Ap
{
    /// <summary>
    /// Holds only static layout values and one static export routine, so every caller shares the
    /// same layout.
    /// </summary>
    class excl
    {
        const int MAX_LINE = 65536;

        /// <summary>
        /// Top and bottom page margins in centimetres, converted to points with Excel's
        /// CentimetersToPoints during sheet setup.
        /// </summary>
        static double topbtm = 1.9;
        /// <summary>
        /// Left, right, header and footer margins in centimetres.
        /// </summary>
        static double yohaku = 0.8;
		/// <summary>
		/// Applied to every column in Excel's character-width unit; with the fixed row height it
		/// forms the grid that pictures are positioned on by cell.
		/// </summary>
		static double xlsxColumnWidth = 8.38;
		/// <summary>
		/// Row height in points, applied to every row.
		/// </summary>
		static double xlsxRowHeight = 13.5;

        /// <summary>
        /// Row stride for each group of three photos: group j starts at row page_pws*(j+1)+1, so
        /// the first group starts at row 60 and rows 1 to 59 hold the header block and the marked
        /// image.
        /// </summary>
        static int page_pws = 59;

		/// <summary>
		/// Rows left empty above the header title, so the title lands on row 4 and the labelled
		/// rows follow at fixed offsets from it.
		/// </summary>
		static int page_topoffset_rws = 3;

		/// <summary>
		/// Top-left anchor cell of the marked image: row 18, column A.
		/// </summary>
		static int hp_rwloc = 18;
		static int hp_clloc = 1;

		/// <summary>
		/// Row offsets of the three photo slots within a group (3, 20, 37). Each slot fills 14 rows
		/// (offset to offset+13), so the 17-row spacing leaves three blank rows between slots.
		/// </summary>
		static int p1_rwloc = page_topoffset_rws;
		static int p2_rwloc = 20;
		static int p3_rwloc = 37;
		
		/// <summary>
		/// Photos go in column A and their text boxes start in column F, so the text spans F
		/// through J.
		/// </summary>
		static int p_clloc = 1;
		static int t_clloc = 6;

		/// <summary>
		/// Builds and saves the workbook at fpath with its first sheet renamed to shtname. It
		/// returns 0 only when no step threw and the save ran, and -1 otherwise. A failing block
		/// only sets err, so later blocks still run, but one failure anywhere means the file is not
		/// saved at all. A message box reports the outcome either way.
		/// </summary>
		public static int f_Write(string fpath,string shtname)
		{
            string fname = fpath;
            string picturefile = "";
			// Starts at 0; every catch below sets it to -1 and nothing sets it back.
			int err = 0;
			// カーソルを砂時計にする
			Cursor.Current = Cursors.WaitCursor;
            // Each COM object is kept in its own variable so the outer finally can release or
            // close it even when a step throws partway through.
            Excel.Application excelapp = null;
            
            Excel.Workbooks books = null;
            Excel.Workbook book = null;
            Excel.Sheets sheets = null;
            Excel.Worksheet sheet = null;
            Excel.Shapes shapes = null;
            Excel.Range cells = null;


			try
			{
				excelapp = new Excel.Application();
				// Hidden, with dialogs suppressed, so the export never waits on user input.
				excelapp.Visible = false;
				excelapp.DisplayAlerts = false;

                books = excelapp.Workbooks;
				book = books.Add();
				sheets = book.Sheets;
                // COM collections are 1-based, so this is the first sheet of the new workbook.
                sheet = sheets[1];
				sheet.Select(true);
				sheet.Name = shtname;
                //ページサイズ
				sheet.PageSetup.Orientation = Excel.XlPageOrientation.xlPortrait;
				sheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
                //印刷倍率
				sheet.PageSetup.Zoom = 100;
                //行列サイズ
				sheet.Cells.ColumnWidth = xlsxColumnWidth;
				sheet.Cells.RowHeight = xlsxRowHeight;
                #region 余白
                sheet.PageSetup.LeftMargin = excelapp.CentimetersToPoints(yohaku);
				sheet.PageSetup.RightMargin = excelapp.CentimetersToPoints(yohaku);
				sheet.PageSetup.TopMargin = excelapp.CentimetersToPoints(topbtm);
				sheet.PageSetup.BottomMargin = excelapp.CentimetersToPoints(topbtm);
				sheet.PageSetup.HeaderMargin = excelapp.CentimetersToPoints(yohaku);
				sheet.PageSetup.FooterMargin = excelapp.CentimetersToPoints(yohaku);
                #endregion
                shapes = sheet.Shapes;
                cells = sheet.Cells;
                float pw = 0;
                float ph = 0;
                // Starts at the marked-image anchor; rws is reused later as the running row inside
                // the photo loop.
                int rws = hp_rwloc;
                int cls = hp_clloc;
                
                #region 台帳 ／ 現場名 日付 ／ 現場名 縦 ／ 工事名 ／ 部位１ ／ 工種 ／ 施工者 ／ 撮影者 ／ sp添付　最後 ｘ方向結合失敗
                Excel.Range cell = null;

				try
				{
					// Each cell is fetched, written and released in its own try/finally, so a
					// failed write neither skips the remaining cells nor leaves its Range
					// reference held.
					cell = sheet.Cells[1 + page_topoffset_rws, 1];
					cell.Value2 = "施工写真台帳";
                }
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
					}
				}

				Excel.Range cell2 = null;
				try
				{
                    var dt = DateTime.Now;
                    string date = dt.ToString("yyyy年M月d日");
                    // Row 5, column I. The date is written without zero-padding on the month or
                    // day.
                    cell2 = sheet.Cells[page_topoffset_rws + 2, 9];
					cell2.Value2 = "作成日　" + date;
				}
				catch { err = -1; }
				finally
				{
					if (cell2 != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell2);
					}
				}

				cell = null;
				try
				{
					cell = sheet.Cells[page_topoffset_rws + 3, 1];
					cell.Value2 = G_sys.lb_h1.Text; // "現場NO";
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
				}

				Excel.Range cells1 = null;
				try
				{
					// Value cells sit in column B, next to their label in column A.
					cell = sheet.Cells[page_topoffset_rws + 3, 2];
					cell.Value2 = G_sys.tb_h1.Text;

					string cl_begin = "A1";
					string cl_end = "G1";
					// Addresses given to a Range object are relative to its top-left cell, so
					// A1:G1 here means seven cells starting at this cell (B6 to H6), and the
					// border is drawn around that span.
					cells1 = cell.get_Range(cl_begin, cl_end);

					cells1.BorderAround(
						Missing.Value
						, Excel.XlBorderWeight.xlThin
						, Excel.XlColorIndex.xlColorIndexAutomatic
						, Missing.Value);
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
					if (cells1 != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cells1);
                        cells1 = null;
					}
				}

				#region 工事名
				try
				{
					cell = sheet.Cells[page_topoffset_rws + 4, 1];
					cell.Value2 = G_sys.lb_h3.Text;  //工事名
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
				}
				try
				{
					cell = sheet.Cells[page_topoffset_rws + 4, 2];
					cell.Value2 = G_sys.tb_h3.Text;

					string cl_begin = "A1";
					string cl_end = "G1";
					cells1 = cell.get_Range(cl_begin, cl_end);

					cells1.BorderAround(
						Missing.Value
						, Excel.XlBorderWeight.xlThin
						, Excel.XlColorIndex.xlColorIndexAutomatic
						, Missing.Value);
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
					if (cells1 != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cells1);
                        cells1 = null;
					}
				}
				#endregion

				#region 部位１
				try
				{
					cell = sheet.Cells[page_topoffset_rws + 5, 1];
					cell.Value2 = G_sys.lb_h4.Text;
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
				}

				try
				{
					// This value gets a border around its single cell only. The next row holds a
					// second value under the same label, with the usual seven-cell border.
					cell = sheet.Cells[page_topoffset_rws + 5, 2];
					cell.Value2 = G_sys.tb_h4y.Text;
					cell.BorderAround(
						Missing.Value
						, Excel.XlBorderWeight.xlThin
						, Excel.XlColorIndex.xlColorIndexAutomatic
						, Missing.Value);
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
				}

				try
				{
					cell = sheet.Cells[page_topoffset_rws + 6, 2];
					cell.Value2 = G_sys.tb_h4.Text;

					string cl_begin = "A1";
					string cl_end = "G1";
					cells1 = cell.get_Range(cl_begin, cl_end);

					cells1.BorderAround(
						Missing.Value
						, Excel.XlBorderWeight.xlThin
						, Excel.XlColorIndex.xlColorIndexAutomatic
						, Missing.Value);
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
					if (cells1 != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cells1);
                        cells1 = null;
					}
				}
				#endregion
				#region 部位2
				try
				{
					cell = sheet.Cells[page_topoffset_rws + 7, 1];
					cell.Value2 = G_sys.lb_h5.Text;
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
				}
				try
				{
					cell = sheet.Cells[page_topoffset_rws + 7, 2];
					cell.Value2 = G_sys.tb_h5.Text;

					string cl_begin = "A1";
					string cl_end = "G1";
					cells1 = cell.get_Range(cl_begin, cl_end);

					cells1.BorderAround(
						Missing.Value
						, Excel.XlBorderWeight.xlThin
						, Excel.XlColorIndex.xlColorIndexAutomatic
						, Missing.Value);
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
					if (cells1 != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cells1);
                        cells1 = null;
					}
				}
				#endregion

				#region 工種
				try
				{
					cell = sheet.Cells[page_topoffset_rws + 8, 1];
					cell.Value2 = G_sys.lb_h6.Text;  //工種
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
				}
				try
				{
					cell = sheet.Cells[page_topoffset_rws + 8, 2];
					cell.Value2 = G_sys.tb_h6.Text;

					string cl_begin = "A1";
					string cl_end = "G1";
					cells1 = cell.get_Range(cl_begin, cl_end);

					cells1.BorderAround(
						Missing.Value
						, Excel.XlBorderWeight.xlThin
						, Excel.XlColorIndex.xlColorIndexAutomatic
						, Missing.Value);
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
					if (cells1 != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cells1);
                        cells1 = null;
					}
				}
				#endregion

				#region 施工者
				try
				{
					cell = sheet.Cells[page_topoffset_rws + 9, 1];
					cell.Value2 = G_sys.lb_h7.Text;  // "施工者";
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
				}
				try
				{
					cell = sheet.Cells[page_topoffset_rws + 9, 2];
					cell.Value2 = G_sys.tb_h7.Text;

					string cl_begin = "A1";
					string cl_end = "G1";
					cells1 = cell.get_Range(cl_begin, cl_end);

					cells1.BorderAround(
						Missing.Value
						, Excel.XlBorderWeight.xlThin
						, Excel.XlColorIndex.xlColorIndexAutomatic
						, Missing.Value);
				}
				catch { err = -1; }
				finally
				{
					if (cell != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
						cell = null;
					}
					if (cells1 != null)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(cells1);
                        cells1 = null;
					}
                }
                #endregion
                #endregion

                #region HP画像
                
                // Runs only when an image path is set. The image is scaled to the on-screen box
                // size, has marks drawn over it, and is saved as a PNG, because AddPicture takes a
                // file path.
                if (!G_sys.hp_name.Equals(""))
                {
                    Excel.Range rng = null;
                    Bitmap bmp1 = null;
                    Graphics g = null;
                    try
                    {
                        picturefile = Path.Combine(G_dir.bukken_dir, "tmp_bk.png");
                        // The source image is disposed once the scaled copy exists, so its file is
                        // not held open.
                        using (Image hp = Bitmap.FromFile(G_sys.hp_name))
                            bmp1 = new System.Drawing.Bitmap(hp, G_sys.pb_h.Width, G_sys.pb_h.Height);
                        g = Graphics.FromImage(bmp1);
                        G_scan.Markdraw(g, G_sys.pb_h.Width, G_sys.pb_h.Height);
                        bmp1.Save(picturefile);

                        rng = cells[rws, cls];
                        rng.Select();
                        // Left and Top give the cell's position in points, which AddPicture uses
                        // as the picture's top-left corner.
                        pw = float.Parse(rng.Left.ToString());
                        ph = float.Parse(rng.Top.ToString());
                        // LinkToFile false with SaveWithDocument true embeds a copy of the image
                        // in the workbook.
                        shapes.AddPicture(picturefile, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, pw, ph, G_sys.pb_h.Width, G_sys.pb_h.Height);
                    }
                    catch { err = -1; }
                    finally
                    {
                        if (rng != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
                            rng = null;
                        }
                        if (g != null) g.Dispose();
                        if (bmp1 != null) bmp1.Dispose();
                    }
                }
                #endregion

                int j = 0;
                int n = 0;
                int cols = p_clloc;
                
                // Reads photos until the first null entry. p_name and tb_1 to tb_10 need an
                // element for each index reached; otherwise that block throws and err becomes -1.
                for (int v = 0; v < G_sys.pb.Length; v++)
				{
					if (G_sys.pb[v] == null) break;

                    // Three photos per group: j is the group and n the slot within it. For
                    // example, v = 4 gives j = 1 and n = 1, so rws = 59*2+1+20 = 139.
                    j = v / 3;
					n = v - j * 3;

					rws = page_pws * (j + 1) + 1;
					switch (n)
					{
						case 0: rws += p1_rwloc; break;
						case 1: rws += p2_rwloc; break;
						case 2: rws += p3_rwloc; break;
					}
					picturefile = G_sys.p_name[v];

					#region 写真
					cols = p_clloc;
					Excel.Range rng = null;
					try
					{
                        rng = cells[rws, cols];
						rng.Select();
						pw = float.Parse(rng.Left.ToString());
						ph = float.Parse(rng.Top.ToString());
						// Every photo is placed at the same pic_w by pic_h size, whatever the
						// source dimensions.
						shapes.AddPicture(picturefile, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, pw, ph, G_sys.pic_w, G_sys.pic_h);
					}
					catch { err = -1; }
					finally
					{
						if (rng != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
							rng = null;
						}
					}
					#endregion

					#region 工事名
					// The text for a photo starts on the photo's top row in column F. Each
					// one-line field gets a border across relative A1:E1, which is F to J.
					cols = t_clloc;
					cell2 = null;
					try
					{
                        cell = cells[rws, cols];
						cell.Value2 = G_sys.tb_1[v].Text;
						string cl_begin = "A1";
						string cl_end = "E1";
						cell2 = cell.get_Range(cl_begin, cl_end);
						cell2.BorderAround(
							Missing.Value
							, Excel.XlBorderWeight.xlThin
							, Excel.XlColorIndex.xlColorIndexAutomatic
							, Missing.Value);
					}
					catch { err = -1; }
					finally
					{
						if (cell != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
							cell = null;
						}
						if (cell2 != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell2);
							cell2 = null;
						}
					}
                    #endregion

                    // Each field moves down one row. Starting from row r, tb_2, tb_3, tb_4 and
                    // tb_8 land on rows r+1 to r+4.
                    rws++;
					#region 設計名
					try
					{
                        cell = cells[rws, cols];
						cell.Value2 = G_sys.tb_2[v].Text;

						string cl_begin = "A1";
						string cl_end = "E1";
						cell2 = cell.get_Range(cl_begin, cl_end);

						cell2.BorderAround(
							Missing.Value
							, Excel.XlBorderWeight.xlThin
							, Excel.XlColorIndex.xlColorIndexAutomatic
							, Missing.Value);

					}
					catch { err = -1; }
					finally
					{
						if (cell != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
							cell = null;
						}
						if (cell2 != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell2);
							cell2 = null;
						}
					}
					#endregion

					rws++;
					#region 施工測点
					try
					{
                        cell = cells[rws, cols];
						cell.Value2 = G_sys.tb_3[v].Text;

						string cl_begin = "A1";
						string cl_end = "E1";
						cell2 = cell.get_Range(cl_begin, cl_end);

						cell2.BorderAround(
							Missing.Value
							, Excel.XlBorderWeight.xlThin
							, Excel.XlColorIndex.xlColorIndexAutomatic
							, Missing.Value);

					}
					catch { err = -1; }
					finally
					{
						if (cell != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
							cell = null;
						}
						if (cell2 != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell2);
							cell2 = null;
						}
					}
					#endregion

					rws++;
					#region 工種
					try
					{
                        cell = cells[rws, cols];
						cell.Value2 = G_sys.tb_4[v].Text;
						string cl_begin = "A1";
						string cl_end = "E1";
						cell2 = cell.get_Range(cl_begin, cl_end);
						cell2.BorderAround(
							Missing.Value
							, Excel.XlBorderWeight.xlThin
							, Excel.XlColorIndex.xlColorIndexAutomatic
							, Missing.Value);
					}
					catch { err = -1; }
					finally
					{
						if (cell != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
							cell = null;
						}
						if (cell2 != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell2);
							cell2 = null;
						}
					}
					#endregion

					rws++;
					#region 施工年月日
					try
					{
                        cell = cells[rws, cols];
						cell.Value2 = G_sys.tb_8[v].Text;// "施工年月日";
						string cl_begin = "A1";
						string cl_end = "E1";
						cell2 = cell.get_Range(cl_begin, cl_end);
						cell2.BorderAround(
							Missing.Value
							, Excel.XlBorderWeight.xlThin
							, Excel.XlColorIndex.xlColorIndexAutomatic
							, Missing.Value);
					}
					catch { err = -1; }
					finally
					{
						if (cell != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
							cell = null;
						}
						if (cell2 != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell2);
							cell2 = null;
						}
					}
					#endregion

					rws++;
					#region 施工状況 最後 ｘ方向結合失敗
					try
					{
                        cell = cells[rws, cols];
						// This field gets a five-row box, r+5 to r+9.
						cell.Value2 = G_sys.tb_9[v].Text;  //施工状況
						string cl_begin = "A1";
						string cl_end = "E5";
						cell2 = cell.get_Range(cl_begin, cl_end);
						cell2.BorderAround(
							Missing.Value
							, Excel.XlBorderWeight.xlThin
							, Excel.XlColorIndex.xlColorIndexAutomatic
							, Missing.Value);
					}
					catch { err = -1; }
					finally
					{
						if (cell != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
							cell = null;
						}
						if (cell2 != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell2);
							cell2 = null;
						}
					}
					#endregion

			#region 備考
					// Skips past the five-row box, so tb_10 starts at r+10 and its four-row box
					// ends at r+13.
					rws += 5;
					try
					{
                        cell = cells[rws, cols];
						cell.Value2 = G_sys.tb_10[v].Text;  //備考
						string cl_begin = "A1";
						string cl_end = "E4";
						cell2 = cell.get_Range(cl_begin, cl_end);
						cell2.BorderAround(
							Missing.Value
							, Excel.XlBorderWeight.xlThin
							, Excel.XlColorIndex.xlColorIndexAutomatic
							, Missing.Value);
					}
					catch { err = -1; }
					finally
					{
						if (cell != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell);
							cell = null;
						}
						if (cell2 != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(cell2);
							cell2 = null;
						}
		}
			#endregion

        }
                // Saves only when no earlier block failed.
                if (err == 0)
                {
                    book.SaveAs(fname, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                }
				// Closes without saving further changes. The variables are then nulled so the
				// finally does not close or quit a second time.
				book.Close(false, Missing.Value, Missing.Value);
				books.Close();
				excelapp.Quit();

				book = null;
				books = null;
				excelapp = null;
			}
			catch { err = -1; }
			finally
			{
				#region Excel終了
				// Runs on success and failure alike. It releases the sheet-level references and
				// closes or quits only what the try block did not already close; GC.Collect then
				// lets the remaining runtime wrappers be collected.
				if (cells != null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(cells);
				}
				if (shapes != null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(shapes);
				}
				if (sheet != null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(sheet);
				}
				if (sheets != null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(sheets);
				}
				if (book != null)
				{
					book.Close(false, Missing.Value, Missing.Value);
				}
				if (books != null)
				{
					books.Close();
				}
				if (excelapp != null)
				{
					excelapp.Quit();
				}
				GC.Collect();
				#endregion
			}

			// カーソルを元に戻す
			Cursor.Current = Cursors.Default;

			// Reports the outcome to the user; the return value carries the same 0 or -1.
			if (err == 0)
			{
				MessageBox.Show((fname + "ファイルを作成しました。"),
						"エクセルファイル作成",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk
						);
			}
			else
			{
				MessageBox.Show("ファイルは作成されませんでした！",
						"エクセルファイル作成",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk
						);
			}
			return err;

		}
	}


}
