/*
 * Holds one row that links a product to a component, with a position text, a count and a note. The
 * Browsable and ReadOnly attributes decide how a property grid shows each field. The constructor
 * sets every field to zero or empty and creates an empty ClassComponent, which PartName reads for
 * its text.
 */
using System.Data.SqlTypes;
using Torlafen;

namespace Comp
{
	public class ClassComplect : GlobalizedObject
	{
		private int _ID;
		[System.ComponentModel.Browsable(false)]
		public int ID { get { return _ID; } set { _ID = value; } }

		private int _Product;
		[System.ComponentModel.Browsable(false)]
		public int Product { get { return _Product; } set { _Product = value; } }

		private int _SN;
		[System.ComponentModel.ReadOnly(true)]
		public int SN { get { return _SN; } set { _SN = value; } }

		private string _Position;
		public string Position
		{
			get { return _Position; }
			// Keeps at most 40 characters, so a 45-character value is stored as its first 40.
			set { _Position = value; if (_Position.Length > 40) _Position = _Position.Remove(40); }
		}
		
		private int _ComponentID;
		[System.ComponentModel.Browsable(false)]
		public int ComponentID { get { return _ComponentID; } set { _ComponentID = value; } }

		private string _ComponentName;
		[System.ComponentModel.ReadOnly(true)]
		public string ComponentName { get { return _ComponentName; } set { _ComponentName = value; } }

		private int _Num;
		public int Num { get { return _Num; } set { _Num = value; } }

		private string _Note;
		public string Note
		{
			get { return _Note; }
			// Same rule as Position, with a limit of 20 characters.
			set { _Note = value; if (_Note.Length > 20) _Note = _Note.Remove(20); }
		}

		private ClassComponent _Comp;
		[System.ComponentModel.Browsable(false)]
		public ClassComponent Comp { get { return _Comp; } }


		public string PartName
		{
			get
			{
				// With the glBOMBody option on, a name A and a body B give "A B".
				if (ClassConfig.glBOMBody) return _Comp.Name + " " + _Comp.BodyName;
				return _Comp.Name;
			}
		}

		public ClassComplect()
		{
			_ID = 0;
			_Product = 0;
			_SN = 0;
			_ComponentID = 0;
			_ComponentName = "";
			_Position = "";
			_Num = 0;
			_Note = "";

			_Comp = new ClassComponent();
		}





	}
}
