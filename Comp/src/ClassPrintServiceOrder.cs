/*
 * Prints a service order with the items taken in for service. Print stores the order, its items
 * and the report layout, sizes the preview window by page orientation and shows it modally. The
 * handlers fill header fields from the order and table cells from the item at the row index. A
 * replacement toolbar button sends printing through a printer dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using Npgsql;

namespace Comp
{
	public class ClassPrintServiceOrder : ClassPrint
	{
		private ClassServiceOrder Order;
		private List<ClassServiceItem> Recs;
		private Torlafen.ClassDocument _Doc;

		public ClassPrintServiceOrder()
		{
			_Doc = new Torlafen.ClassDocument();
			_Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
			_Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
		}

		private void _Doc_EventFieldReport(string Field, ref string Value)
		{
			if (Field == "Number") { Value = Order.Num; }
			if (Field == "Date") { Value = Order.DateOrder.ToShortDateString(); }
			// An order without a planned date prints an empty field instead of a date.
			if (Field == "DatePlan") { Value = Order.DatePlan.HasValue ? Order.DatePlan.Value.ToShortDateString() : ""; }
			if (Field == "CustomerName") { Value = Order.PartnerName; }
			if (Field == "ContactName") { Value = Order.ContactName; }
			if (Field == "ContactPhone") { Value = Order.ContactPhone; }
			if (Field == "Manager") { Value = Order.PersonFIO; }
			if (Field == "Comment") { Value = Order.Note; }
			// Total is the number of items, so three items print 3; nothing is summed.
			if (Field == "Total") { Value = Recs.Count.ToString(); }
		}

		private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
		{
			// RowIndex must stay below Recs.Count, the count Print passes to RowCount.
			if (Field == "SN") { Value = Recs[RowIndex].SN.ToString(); }
			if (Field == "Des") { Value = Recs[RowIndex].ProductDes; }
			if (Field == "Name") { Value = Recs[RowIndex].ProductName; }
			if (Field == "SerialNumber") { Value = Recs[RowIndex].SerialNumber; }
			if (Field == "Qty") { Value = Recs[RowIndex].Qty.ToString(FormMain.Conf.QtyFormat); }
			if (Field == "Note") { Value = Recs[RowIndex].Note; }
			// ComClient and ComDiag are printed per item just as stored.
			if (Field == "ComClient") { Value = Recs[RowIndex].ComClient; }
			if (Field == "ComDiag") { Value = Recs[RowIndex].ComDiag; }
		}

		public bool Print(Torlafen.Report objReport, ClassServiceOrder objOrder, List<ClassServiceItem> objRecs)
		{
			_Doc.Rep = objReport;
			_Doc.RowCount = objRecs.Count;
			Order = objOrder;
			Recs = objRecs;

			PrintPreviewDialog Dlg = new PrintPreviewDialog();
			ToolStripButton Btn = new ToolStripButton();
			Btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Btn.Image = ((ToolStrip)Dlg.Controls[1]).ImageList.Images[0];
			Btn.ToolTipText = ClassLoc.S(187003, "Печать") + "...";
			Btn.Click += new EventHandler(btnPrint_Click);
			((ToolStrip)Dlg.Controls[1]).Items.RemoveAt(0);
			((ToolStrip)Dlg.Controls[1]).Items.Insert(0, Btn);
			Dlg.UseAntiAlias = true;
			Dlg.Document = _Doc.Document;

			// Landscape pages get a 950 by 670 window at zoom 0.8; any other orientation keeps 860
			// by 660 at zoom 1.
			if (objReport.Page.Orientation == Torlafen.ClassPage.ePage.Landscape)
			{
				Dlg.Width = 950;
				Dlg.Height = 670;
				Dlg.PrintPreviewControl.Zoom = 0.8;
			}
			else
			{
				Dlg.Width = 860;
				Dlg.Height = 660;
				Dlg.PrintPreviewControl.Zoom = 1;
			}

			try
			{
				// Returns false on invalid printer settings or an exception while showing the
				// preview, true after the modal preview closes.
				if (Dlg.Document.PrinterSettings.IsValid)
					Dlg.ShowDialog();
				else
					return (false);
			}
			catch
			{
				return (false);
			}
			return (true);
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			PrintDialog Dlg = new PrintDialog();
			Dlg.Document = _Doc.Document;
			// Nothing prints unless the printer dialog returns OK.
			if (Dlg.ShowDialog() != DialogResult.OK) return;
			try
			{
				if (Dlg.Document.PrinterSettings.IsValid)
					_Doc.Document.Print();
			}
			catch { }
		}
	}
}
