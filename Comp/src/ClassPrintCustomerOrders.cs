/*
 * Prints a summary report over customer orders. The caller supplies the period, client and state
 * as ready-made strings together with the report rows; Print stores them and opens a modal preview
 * of _Doc's document. The handlers copy those strings into header fields and each row's values
 * into table cells. Printing from the preview goes through a printer dialog opened by the
 * replacement toolbar button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;

namespace Comp
{
	public class ClassPrintCustomerOrders : ClassPrint
	{
		private string Period;
		private string Client;
		private string State;
		private List<ClassCustomerOrderReport> Recs;
		private Torlafen.ClassDocument _Doc;

		public ClassPrintCustomerOrders()
		{
			_Doc = new Torlafen.ClassDocument();
			_Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
			_Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
		}

		private void _Doc_EventFieldReport(string Field, ref string Value)
		{
			// The three header values are printed exactly as given; nothing here formats or checks
			// them.
			if (Field == "Period") { Value = Period; }
			if (Field == "Client") { Value = Client; }
			if (Field == "State") { Value = State; }
		}

		private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
		{
			// RowIndex must stay below Recs.Count, the count Print hands to RowCount.
			if (Field == "SN") { Value = Recs[RowIndex].SN.ToString(); }
			if (Field == "Name") { Value = Recs[RowIndex].ItemName; }
			if (Field == "Code") { Value = Recs[RowIndex].ItemCode; }
			// Both quantities use the default ToString rather than the configured quantity format.
			if (Field == "QtyOrdered") { Value = Recs[RowIndex].QtyOrdered.ToString(); }
			if (Field == "QtyStock") { Value = Recs[RowIndex].QtyStock.ToString(); }
		}

		public bool Print(Torlafen.Report objReport, string newPeriod, string newClient, string newState, List<ClassCustomerOrderReport> objRecs)
		{
			_Doc.Rep = objReport;
			_Doc.RowCount = objRecs.Count;
			Period = newPeriod;
			Client = newClient;
			State = newState;
			Recs = objRecs;

			PrintPreviewDialog Dlg = new PrintPreviewDialog();
			ToolStripButton Btn = new ToolStripButton();
			Btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Btn.Image = ((ToolStrip)Dlg.Controls[1]).ImageList.Images[0];
			Btn.ToolTipText = ClassLoc.S(187003, "Печать") + "...";
			Btn.Click += new EventHandler(btnPrint_Click);
			((ToolStrip)Dlg.Controls[1]).Items.RemoveAt(0);
			((ToolStrip)Dlg.Controls[1]).Items.Insert(0, Btn);
			Dlg.Width = 860;
			Dlg.Height = 660;
			Dlg.UseAntiAlias = true;
			Dlg.PrintPreviewControl.Zoom = 1;
			Dlg.Document = _Doc.Document;

			try
			{
				// Returns false on invalid printer settings or on an exception while showing the
				// preview, and true after the modal preview closes.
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
			// A cancelled printer dialog leaves the document unprinted.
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
