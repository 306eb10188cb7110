/*
 * Draws a purchase order table from a list of ClassComponentEx, either in a preview window or on a
 * printer. Preview and Print store the criteria text and the list, then hand the shared
 * PrintDocument to a dialog. BeginPrint resets the page counter, the row index and the totals.
 * PrintPage then runs once per page: it draws the header and the column titles, then rows from
 * Index downward until the vertical limit is reached. When rows are left over it requests another
 * page, and the last page gets the totals and the bottom text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.Data.SqlTypes;

namespace Comp
{
	public class ClassPrintVe : ClassPrint
	{
		private PrintDocument doc;
		private PrintPreviewDialog dlg;

		private string sCriteria;

		/// <summary>
		/// Set by Preview or Print and read by PrintPage, so it must be assigned before the
		/// document prints.
		/// </summary>
		private List<ClassComponentEx> Components;

		private ClassConfig Config;
		/// <summary>
		/// Running totals across all pages, shown only on the last one.
		/// </summary>
		private int Num;
		private float Summa;


		public ClassPrintVe(ClassConfig objConfig)
		{
			Config = objConfig;

			doc = new PrintDocument();
			doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
			doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
			// Sizes are in hundredths of an inch: 826 x 1169 is about 210 x 297 mm, which is A4.
			doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
			Torlafen.ClassDocument.SetPage(doc.DefaultPageSettings, doc.DefaultPageSettings.PaperSize, true);

			doc.DocumentName = ClassLoc.Str("PurchaseOrder");

			dlg = new PrintPreviewDialog();
			dlg.Width = 950;
			dlg.Height = 670;
			dlg.UseAntiAlias = true;
			dlg.PrintPreviewControl.Zoom = 0.8;
			dlg.Document = doc;
		}

		/// <summary>
		/// Without this reset, a second preview or print would resume at the previous run's Index
		/// and add to its totals.
		/// </summary>
		private void doc_BeginPrint(object sender, PrintEventArgs e)
		{
			Page = 0;
			Index = 0;

			Num = 0;
			Summa = 0;
		}

		private void doc_PrintPage(object sender, PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			// Every coordinate below is in millimetres.
			g.PageUnit = GraphicsUnit.Millimeter;
			Page++;

			int iY = 20;
			string sCopy = CopyRight;
			if (Config.DocColon != "") sCopy = Config.DocColon;
			DrawText(g, sCopy, f8, b, new RectangleF(180, iY - 3, 100, 3), sfr);
			g.DrawLine(p, 25, iY, 280, iY);

			int Space = 5;

			// Only the first page has the title block, so its rows start at 74 mm instead of 44
			// mm. At 7 mm per row and a 180 mm limit, that gives 16 rows on page 1 and 20 on later
			// pages.
			if (Page == 1)
			{
				iY += 10;
				DrawText(g, Config.DocTop, f8b, b, new RectangleF(180, iY, 100, Space), sfr);

				iY += 10;
				DrawText(g, ClassLoc.Str("PurchaseOrder").ToUpper(), f10b, b, 120, iY);

				iY += 10;
				DrawText(g, sCriteria, f8b, b, 25, iY);
			}

			iY += 10;
			g.DrawLine(p, 25, iY, 280, iY);

			iY += 3;
			DrawText(g, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, iY, 10, Space), sfc);
			DrawText(g, ClassLoc.Str("ComponentName"), f8b, b, new RectangleF(40, iY, 50, Space), sfl);
			DrawText(g, ClassLoc.Str("Package_"), f8b, b, new RectangleF(95, iY, 20, Space), sfl);
			DrawText(g, ClassLoc.Str("Manufacturer"), f8b, b, new RectangleF(120, iY, 25, Space), sfl);
			DrawText(g, ClassLoc.Str("PartNumber"), f8b, b, new RectangleF(145, iY, 30, Space), sfl);
			DrawText(g, ClassLoc.Str("Vendor"), f8b, b, new RectangleF(175, iY, 25, Space), sfl);
			DrawText(g, ClassLoc.Str("OrderCode"), f8b, b, new RectangleF(200, iY, 25, Space), sfl);
			DrawText(g, ClassLoc.Str("Qty"), f8b, b, new RectangleF(225, iY, 15, Space), sfc);
			DrawText(g, ClassLoc.Str("Price"), f8b, b, new RectangleF(240, iY, 20, Space), sfr);
			DrawText(g, ClassLoc.Str("Total"), f8b, b, new RectangleF(260, iY, 20, Space), sfr);

			iY += 5;
			g.DrawLine(p, 25, iY, 280, iY);

			iY += 6;
			for (int I = Index; I < Components.Count; I++)
			{
				float fT = (float)Components[I].Num * Components[I].Price;
				DrawText(g, (I + 1).ToString(), f8, b, new RectangleF(25, iY, 10, Space), sfc);
				DrawText(g, Components[I].Name, f8, b, new RectangleF(40, iY, 50, Space), sfl);
				DrawText(g, Components[I].BodyName, f8, b, new RectangleF(95, iY, 20, Space), sfl);
				DrawText(g, Components[I].ManufactName, f8, b, new RectangleF(120, iY, 25, Space), sfl);
				DrawText(g, Components[I].PartNumber, f8, b, new RectangleF(145, iY, 30, Space), sfl);
				DrawText(g, Components[I].ProviderName, f8, b, new RectangleF(175, iY, 25, Space), sfl);
				DrawText(g, Components[I].OrderCode, f8, b, new RectangleF(200, iY, 25, Space), sfl);
				DrawText(g, Components[I].PurchaseNum.ToString(), f8, b, new RectangleF(225, iY, 15, Space), sfc);
				DrawText(g, Components[I].Price.ToString("0.00"), f8, b, new RectangleF(240, iY, 20, Space), sfr);
				DrawText(g, fT.ToString("0.00"), f8, b, new RectangleF(260, iY, 20, Space), sfr);
				Num += Components[I].PurchaseNum;
				Summa += fT;

				iY += 7;
				// Index keeps the next row so that the following PrintPage resumes there. If the
				// last row reaches the limit, Index equals Count and the next page shows only
				// headings and totals.
				if (iY >= 180)
				{
					Index = I + 1;
					e.HasMorePages = true;
					break;
				}
			}
			// A new page's event args start with HasMorePages false, so this branch runs only on
			// the final page.
			if (e.HasMorePages == false)
			{
				g.DrawLine(p, 25, iY, 280, iY);

				iY += 4;
				DrawText(g, ClassLoc.Str("Total_BOM") + ":", f8b, b, 25, iY);
				DrawText(g, Num.ToString(), f8b, b, new RectangleF(225, iY, 15, Space), sfc);
				DrawText(g, Summa.ToString("0.00"), f8b, b, new RectangleF(260, iY, 20, Space), sfr);

				iY += 15;
				DrawText(g, Config.DocBottom, f8b, b, new RectangleF(180, iY, 100, Space), sfl);
			}

			// The footer sits at a fixed 190 mm, whatever the table height.
			iY = 190;
			g.DrawLine(p, 25, iY, 280, iY);
			iY += 2;
			DrawText(g, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(260, iY, 20, Space), sfr);
		}

		/// <summary>
		/// Returns false when the printer settings are invalid or the dialog throws, and true after
		/// the preview closes.
		/// </summary>
		public bool Preview(string newCriteria, List<ClassComponentEx> objComponents)
		{
			sCriteria = newCriteria;
			Components = objComponents;
			try
			{
				if (doc.PrinterSettings.IsValid) dlg.ShowDialog();
				else return false;
			}
			catch
			{
				return false;
			}

			return true;
		}

		public bool Print(string newCriteria, List<ClassComponentEx> objComponents)
		{
			sCriteria = newCriteria;
			Components = objComponents;

			PrintDialog dlg = new PrintDialog();
			dlg.Document = doc;

			DialogResult result = dlg.ShowDialog();
			// Cancelling returns true, the same as a successful print; false means only an invalid
			// printer or an exception.
			if (result != DialogResult.OK) return true;

			try
			{
				if (doc.PrinterSettings.IsValid) doc.Print();
				else return false;
			}
			catch
			{
				return false;
			}

			return true;
		}



	}
}
