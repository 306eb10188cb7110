/*
 * Supports a report designer: a settings object saved as XML next to the executable, a factory
 * that turns each report object into its on-screen widget, a panel that draws a section frame and
 * an optional dot grid, and helpers that preview and print a document. ClassPanel and ClassPrint
 * read the shared settings through FormMain.Config, so grid drawing and group-header breaks follow
 * whatever settings were loaded or edited there. ClassPrint.Print attaches field and group
 * handlers to the document it is given, shows a preview dialog, and detaches the handlers when the
 * dialog closes. The widgets show placeholder content, such as a sample value, the current date or
 * a ticking clock, instead of report data.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Torlafen;

namespace Torlafen
{
	/// <summary>
	/// XmlSerializer writes each public read-write property; the protected static _FileName is not
	/// one of them, so the path never ends up in the file.
	/// </summary>
	public class ClassConfig
	{
		private string _Lang;
		/// <summary>
		/// Holds a colour as a packed ARGB integer, as produced by Color.ToArgb in the constructor;
		/// Color.FromArgb turns it back into a colour.
		/// </summary>
		private int _iColor;
		private int _GridSize;
		private bool _GridShow;
		private bool _RulerShow;
		private int _Zoom;
		private int _RowCount;
		/// <summary>
		/// ClassPrint.doc_EventGroupHeader uses this as a modulus, so a value of 0 makes that
		/// handler throw DivideByZeroException.
		/// </summary>
		private int _RowGroup;

		public string Lang
		{
			get { return _Lang; }
			set { _Lang = value; }
		}

		public int iColor
		{
			get { return _iColor; }
			set { _iColor = value;}
		}

		public int GridSize
		{
			get { return _GridSize; }
			set { _GridSize = value; }
		}

		public bool GridShow
		{
			get{return _GridShow;}
			set{_GridShow = value;}
		}

		public bool RulerShow
		{
			get { return _RulerShow; }
			set { _RulerShow = value; }
		}

		public int Zoom
		{
			get{return _Zoom;}
			set{_Zoom = value;}
		}

		public int RowCount
		{
			get { return _RowCount; }
			set { _RowCount = value; }
		}

		public int RowGroup
		{
			get { return _RowGroup; }
			set { _RowGroup = value; }
		}


		/// <summary>
		/// The field is static and shared by all instances, and every constructor call sets it
		/// again.
		/// </summary>
		protected static string _FileName;

		//конструктор класса
		public ClassConfig()
		{
			// Load relies on this assignment, because it constructs a default object before it
			// reads _FileName.
			_FileName = Application.StartupPath + "\\EvraTra.xml";
			_Lang = "";
			_iColor = Color.LightGreen.ToArgb();
			_GridSize = 10;
			_GridShow = false;
			_RulerShow = false;
			_Zoom = 1;
			_RowCount = 10;
			_RowGroup = 5;
		}

		//сохранить в файл
		public bool Save()
		{
			// Writes to the path set by the most recent construction.
			return SaveAs(_FileName);	
		}

		//сохранить в указанный файл
		public bool SaveAs(string FileName)
		{
			// Any exception while creating or writing the file makes SaveAs return false instead
			// of throwing.
			try
			{
				XmlSerializer Xml = new XmlSerializer(typeof(ClassConfig));
				TextWriter Writer = new StreamWriter(FileName);
				Xml.Serialize(Writer,this);
				Writer.Close();	
			}
			catch
			{
				return false;
			}
			return true;
		}

		//загрузить объект из файла
		public static ClassConfig Load()
		{
			// This object is the fallback result, and constructing it also sets _FileName before
			// the existence check.
			ClassConfig obj = new ClassConfig();
			
			// With no file present, the caller gets the constructor defaults.
			if (!System.IO.File.Exists(_FileName)) return obj;
				
			XmlSerializer Xml = new XmlSerializer(typeof(ClassConfig));
			TextReader sr = new System.IO.StreamReader(_FileName);
			// The deserializer builds the object through the parameterless constructor, so
			// properties missing from the file keep their defaults. Malformed XML throws here, and
			// Load does not catch it.
			obj = Xml.Deserialize(sr) as ClassConfig;

			sr.Close();
			return obj;
		}
	}

	public static class ClassFactory
	{
		//разделы разметки страницы
		public enum EnumSection
		{
			Page,
			ReportHeader,
			TableHeader,
			GroupHeader,
			TableData,
			ReportFooter
		}

		//фабричный метод создания виджета
		public static ClassWidget CreateWidget(ClassObject obj)
		{
			ClassWidget widget = null;
			// Matches on the exact runtime type name, so a subclass of a listed type, or any
			// unlisted type, leaves widget null.
			switch (obj.GetType().Name)
			{
				case "ClassObjectDate":
					widget = new ClassWidgetDate((ClassObjectDate)obj);
					break;

				case "ClassObjectField":
					widget = new ClassWidgetField((ClassObjectField)obj);
					break;
					
				case "ClassObjectImage":
					widget = new ClassWidgetImage((ClassObjectImage)obj);
					break;

				case "ClassObjectLine":
					widget = new ClassWidgetLine((ClassObjectLine)obj);
					break;
					
				case "ClassObjectNumber":
					widget = new ClassWidgetNumber((ClassObjectNumber)obj);
					break;
					
				case "ClassObjectText":
					widget = new ClassWidgetText((ClassObjectText)obj);
					break;
			
				case "ClassObjectTime":
					widget = new ClassWidgetTime((ClassObjectTime)obj);
					break;
					
				case "ClassObjectBarcode":
					widget = new ClassWidgetBarcode((ClassObjectBarcode)obj);
					break;

				case "ClassObjectQRcode":
					widget = new ClassWidgetQRcode((ClassObjectQRcode)obj);
					break;
			}
			// Callers must handle null for unmatched objects.
			return widget;	
		}
	}

	//панель графиеского отображения документа
	public class ClassPanel : Panel
	{
		/// <summary>
		/// Selects the border style in OnPaint. The setter does not trigger a repaint, so after
		/// changing it the caller must invalidate the panel.
		/// </summary>
		private bool _Active;

		public bool Active
		{
			get{return _Active;}
			set{_Active = value;}
		}

		public ClassPanel()
		{
			BackColor = Color.White;
			BorderStyle = BorderStyle.None;
		}

		//перерисовка панели
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// A section collapsed to zero height draws nothing.
			if (Height == 0) return;

			Pen pen;
			if (_Active)
			{
				pen = new Pen(Color.Blue);
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			}
			else
			{
				pen = new Pen(Color.Gray);
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			}
			// Width - 1 and Height - 1 keep the right and bottom edges inside the client area.
			e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);

			if (FormMain.Config.GridShow) RedrawGrid(e.Graphics);
		}

		//перерисовка сетки
		private void RedrawGrid(Graphics g)
		{
			int Step = FormMain.Config.GridSize;
			// A step below 1 would keep the loops from advancing, so the grid is skipped.
			if (Step < 1) return;
			Color PenColor;
			Color BackColor = this.BackColor;
			// Perceived brightness with weights 0.3/0.59/0.11. White (255,255,255) gives 255,
			// which is above the 102 threshold, so the dots are black. Navy (0,0,128) gives about
			// 14, so the dots are white.
			double Light = 0.3 * BackColor.R + 0.59 * BackColor.G + 0.11 * BackColor.B;
			if (Light < 0.4 * 255)
			{
				PenColor = Color.White;
			}
			else
			{
				PenColor = Color.Black;
			}
			// Dots are set in a fresh transparent bitmap that is drawn once. With Step 10 on a
			// 25×15 panel, the dots fall at x 0, 10, 20 and y 0, 10.
			Bitmap bm = new Bitmap(this.Width, this.Height);
			for (int i = 0;i<this.Width;i+=Step)
			{
				for (int j = 0; j < this.Height; j += Step)
				{
					bm.SetPixel(i, j, PenColor);
				}
			}
			g.DrawImageUnscaled(bm, 0, 0);
			bm.Dispose();
		}
	}
	
	//класс предварительного просмотра
	public class ClassPreview
	{
		private PrintPreviewControl _ppc;

		//увеличение кратности
		public int Zoom
		{
			// Reports the zoom as a percentage, so a zoom of 0.5 gives 50.
			get {return (int)(_ppc.Zoom * 100);}
		}

		//конструктор класса
		public ClassPreview(PrintPreviewControl ppc)
		{
			_ppc = ppc;
		}

		//показать предварительный просмотр
		public bool Preview(PrintDocument doc)
		{
			// Returns false without touching the control when there is no document or its printer
			// settings are invalid.
			if (doc == null) return false;
			if (doc.PrinterSettings.IsValid == false)
			{
				return false;
			}
			// The document is reassigned only when a different one is passed, but the zoom reset
			// and the regeneration happen on every call.
			if (doc.Equals(_ppc.Document) == false)
			{
				_ppc.Document = doc;
			}
			_ppc.Zoom = 0.5;
			_ppc.InvalidatePreview();
			return true;
		}
		
		//уменьшить кратность масштабирования
		public void ZoomMinus()
		{
			// Each click moves the zoom by 0.1. The check runs before the step, so no decrease
			// happens once the zoom is at or below 0.2.
			if (_ppc.Zoom <= 0.2) return;
			_ppc.Zoom-=0.1;
		}

		//увеличить кратность масштабирования
		public void ZoomPlus()
		{
			// Increases stop once the zoom reaches 1.3 or more.
			if (_ppc.Zoom >= 1.3) return;
			_ppc.Zoom+=0.1;
		}
	}

	//класс печати
	public class ClassPrint
	{
		/// <summary>
		/// Print replaces this with the document it is given.
		/// </summary>
		private ClassDocument _Doc;
		
		//конструктор класса
		public ClassPrint()
		{
			_Doc = new ClassDocument();
		}

		//обработчик события для документа, подставляет поля значениями
		void doc_EventFieldReport(string Field, ref string Value)
		{
			// Only the "Name" field is filled in; every other field keeps whatever Value the
			// document passed in.
			if (Field == "Name")
			{
				Value = "Name";
			}
		}

		//обработчик события для документа, подставляет поля значениями
		void doc_EventFieldTable(string Field, int RowIndex, ref string Value)
		{
			// Numbers the rows from 1, so RowIndex 0 gives "1".
			if (Field == "SN") Value = (RowIndex + 1).ToString();
		}

		//обработчик события для документа, перенос строки заголовка таблицы
		void doc_EventGroupHeader(int RowIndex, out bool FlagPrint)
		{
			// With RowGroup 5, the group header prints before rows 0, 5, 10 and so on.
			if (RowIndex % FormMain.Config.RowGroup == 0)
			{
				FlagPrint = true;
			}
			else
			{
				FlagPrint = false;
			}
		}

		//кнопка печать
		private void btnPrint_Click(object sender, EventArgs e)
		{
			PrintDialog dlg = new PrintDialog();
			dlg.Document = _Doc.Document;
			// Cancelling the dialog returns without printing.
			if (dlg.ShowDialog() != DialogResult.OK) return;
			try
			{
				// With invalid printer settings nothing is printed. Any printing exception is
				// swallowed below, so the user gets no error.
				if (dlg.Document.PrinterSettings.IsValid)
				{
					// Mono's preview leaves its own controller on the document; print through the printer's.
					_Doc.Document.PrintController = new StandardPrintController();
					_Doc.Document.Print();
				}
			}
			catch
			{
				return;
			}
		}
		
		//печать (вызов формы предварительного просмотра)
		public bool Print(ClassDocument doc)
		{
			// The document passed in replaces the one built by the constructor. btnPrint_Click
			// prints this one. The field handlers serve it while the dialog is open.
			_Doc = doc;
			// Handlers are attached before the preview is built, so the preview's page rendering
			// already calls them.
			_Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(doc_EventFieldReport);
			_Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(doc_EventFieldTable);
			_Doc.EventGroupHeader += new Torlafen.ClassDocument.EventHandlerGroupHeader(doc_EventGroupHeader);
			
			PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.UseAntiAlias = true;

			//добавить кнопку печать
			ToolStripButton btnPrint = new ToolStripButton();
			btnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			// The dialog's own toolstrip (a ToolBar under Mono): its first button is swapped for
			// one that opens PrintDialog before printing, and it reuses that button's icon.
			ToolStrip ts = null; ToolBar tb = null;
			// Scans only the dialog's top-level controls; if several match, the last one found is
			// used.
			foreach (Control c in ppd.Controls) { if (c is ToolStrip) ts = (ToolStrip)c; if (c is ToolBar) tb = (ToolBar)c; }
			// When neither a ToolStrip nor a ToolBar is found, the dialog keeps its stock print
			// button.
			if (ts != null)
			{
				btnPrint.Image = ts.ImageList.Images[0];
				btnPrint.ToolTipText = ClassLoc.St("Печать|Print")+"...";
				btnPrint.Click+=new EventHandler(btnPrint_Click);
				// Removing first and then inserting at index 0 puts the new button in the
				// original's slot.
				ts.Items.RemoveAt(0);
				ts.Items.Insert(0, btnPrint);
			}
			else if (tb != null)
				tb.ButtonClick += delegate(object s, ToolBarButtonClickEventArgs a) { if (tb.Buttons.IndexOf(a.Button) == 0) btnPrint_Click(s, a); };

			// Under Mono a preview keeps the controller another preview left on the shared document.
			doc.Document.PrintController = new StandardPrintController();
			ppd.Document = doc.Document;

			// Landscape pages (under Mono a turned paper, ClassDocument.SetPage) get a wider window and
			// 80% zoom so the whole page fits.
			if (ppd.Document.DefaultPageSettings.Landscape || ppd.Document.DefaultPageSettings.PaperSize.Width > ppd.Document.DefaultPageSettings.PaperSize.Height)
			{
				// A page counts as landscape either by its flag or by paper that is wider than it
				// is tall.
				ppd.Width=950;
				ppd.Height=670;
				ppd.PrintPreviewControl.Zoom=0.8d;
			}
			else
			{
				ppd.Width=860;
				ppd.Height=660;
				ppd.PrintPreviewControl.Zoom=1d;
			}

			// Returns false when the printer settings are invalid or the dialog throws. The
			// finally block runs on these paths and on the normal return.
			try
			{
				if (ppd.Document.PrinterSettings.IsValid)
				{
					ppd.ShowDialog();
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				// Detaching with new delegate instances works because delegates compare equal by
				// target and method. This stops the document from calling into this instance after
				// the dialog closes.
				_Doc.Document.PrintController = new StandardPrintController();
				_Doc.EventFieldReport -= new Torlafen.ClassDocument.EventHandlerFieldReport(doc_EventFieldReport);
				_Doc.EventFieldTable -= new Torlafen.ClassDocument.EventHandlerFieldTable(doc_EventFieldTable);
				_Doc.EventGroupHeader -= new Torlafen.ClassDocument.EventHandlerGroupHeader(doc_EventGroupHeader);
			}
			// Returns true once the dialog closes normally, whether or not anything was printed.
			return true;
		}
	}

	//элемент для виджета типа штрих-код
	public class ClassWidgetBarcode : ClassWidget
	{
		private ClassObjectBarcode _obj;

		//конструктор класса
		public ClassWidgetBarcode(ClassObjectBarcode obj):base(obj)
		{
			_obj = obj;
			Text = "";
		}

		//перерисовка
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Draws with the sample value "0" at the origin.
			_obj.Draw("0", e.Graphics, 0, 0);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			
			// OnResize may run during the base constructor, before _obj is set.
			if (_obj != null)
			{
				// Any resize snaps back to four times the object's standard size; a standard width
				// of 50 gives 200.
				if (Width != _obj.GetStandardWidth() * 4)
				{
					Width = (int)_obj.GetStandardWidth() * 4;
				}
				if (Height != _obj.GetStandardHeight() * 4)
				{
					Height = (int)_obj.GetStandardHeight() * 4;
				}
			}
		}

	}

	//элемент для виджета типа QR-код
	public class ClassWidgetQRcode : ClassWidget
	{
		private ClassObjectQRcode _obj;

		//конструктор класса
		public ClassWidgetQRcode(ClassObjectQRcode obj):base(obj)
		{
			_obj = obj;
			Text = "";
		}

		//перерисовка
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Draws the sample value "0"; unlike the barcode widget, its size is not constrained.
			_obj.Draw("0", e.Graphics, 0, 0);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
		}
	}

	//элемент для виджета типа дата
	public class ClassWidgetDate : ClassWidget
	{
		//конструктор класса
		public ClassWidgetDate(ClassObjectDate obj):base(obj)
		{
			// The date is taken once at construction and does not update.
			Text = DateTime.Now.ToShortDateString();
		}
	}
	
	//элемент для виджета типа поле
	public class ClassWidgetField : ClassWidget
	{
		//конструктор класса
		public ClassWidgetField(ClassObjectField obj):base(obj)
		{
			// Shows the object's Example text in place of real field data.
			Text = obj.Example;
		}
	}
	
	//элемент для виджета типа изображение 
	public class ClassWidgetImage : ClassWidget
	{
		private ClassObjectImage _obj;

		//конструктор класса
		public ClassWidgetImage(ClassObjectImage obj):base(obj)
		{
			_obj = obj;
			Text = "";
		}

		//перерисовка
		protected override void OnPaint(PaintEventArgs e)
		{
			// The image is loaded from disk on every paint. An empty name, a missing file or an
			// unreadable image leaves only the base drawing.
			if (_obj.FileName != "")
			{
				if (File.Exists(_obj.FileName))
				{
					try
					{
						// Disposing the image releases the file lock that Image.FromFile holds.
						using (Image img = Image.FromFile(_obj.FileName)) e.Graphics.DrawImage(img,0,0,Width,Height);
					}
					catch
					{
					}
				}
			}
			// Called after the image is drawn, so the base drawing lies on top of it.
			base.OnPaint(e);
		}
	}
	
	//элемент для виджета типа линия
	public class ClassWidgetLine : ClassWidget
	{
		private ClassObjectLine _obj;

		//конструктор класса
		public ClassWidgetLine(ClassObjectLine obj):base(obj)
		{
			_obj = obj;
			Text = "";
		}

		//перерисовка
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			
			Pen pen = new Pen(_obj.ForeColor,_obj.Thickness);
			pen.DashStyle = _obj.Style;
			if (_obj.Orientation == ClassObjectLine.eOrientation.Horizontal)
			{
				// The line runs through the widget's middle, so its position follows the widget's
				// height (horizontal) or width (vertical).
				e.Graphics.DrawLine(pen,new Point(1,Height/2),new Point(Width,Height/2));
			}
			else if (_obj.Orientation == ClassObjectLine.eOrientation.Vertical)
			{
				e.Graphics.DrawLine(pen,new Point(Width/2,1),new Point(Width/2,Height));
			}			
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			if (_obj == null) return;

			// Horizontal lines are capped at 12 px tall and vertical ones at 12 px wide; a
			// horizontal line dragged to height 30 becomes 12.
			if (_obj.Orientation == ClassObjectLine.eOrientation.Horizontal)
			{
				if (Height > 12)
				{
					Height = 12;
				}
			}
			else if (_obj.Orientation == ClassObjectLine.eOrientation.Vertical)
			{
				if (Width > 12)
				{
					Width = 12;
				}
			}
		}
	}
	
	//элемент для виджета типа номер строки таблицы
	public class ClassWidgetNumber : ClassWidget
	{
		//конструктор класса
		public ClassWidgetNumber(ClassObjectNumber obj):base(obj)
		{
			// A fixed placeholder for the table row number.
			Text="1";
		}
	}
	
	//элемент для виджета типа текст
	public class ClassWidgetText : ClassWidget
	{
		//конструктор класса
		public ClassWidgetText(ClassObjectText obj):base(obj)
		{
			Text=obj.Text;
		}
	}
	
	//элемент для виджета типа время
	public class ClassWidgetTime : ClassWidget
	{
		/// <summary>
		/// A Windows Forms timer ticks on the UI thread, so the tick handler can set Text directly.
		/// </summary>
		private Timer _TimerSec;

		//конструктор класса
		public ClassWidgetTime(ClassObjectTime obj):base(obj)
		{
			Text = DateTime.Now.ToLongTimeString();

			_TimerSec = new Timer();
			_TimerSec.Interval = 1000;
			_TimerSec.Tick+=new EventHandler(_TimerSec_Tick);
			_TimerSec.Start();
		}

		//событие каждый секунды
		void _TimerSec_Tick(object sender, EventArgs e)
		{
			Text = DateTime.Now.ToLongTimeString();
		}
	}
}
