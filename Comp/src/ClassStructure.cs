/*
 * Models a product tree. Each ClassStructure links a product to a parent with a quantity, and
 * ClassStructures owns a root TreeNode whose descendants carry ClassStructure objects in their
 * Tag. GetList flattens that tree with parents before children. GetNodeOtherProducts builds a
 * separate branch of products not yet in the tree. FullQty multiplies quantities up the parent
 * chain of a flattened list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Torlafen;

namespace Comp
{
	public class ClassStructure : GlobalizedObject
	{
		private int _ID;
		private int _ParentID;
		private int _Qty;
		private ClassProduct _Product;
		[System.ComponentModel.Browsable(false)]
		public String ParentName { get; set; }

		[System.ComponentModel.Browsable(false)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		[System.ComponentModel.Browsable(false)]
		public int ParentID
		{
			get { return _ParentID; }
			set { _ParentID = value; }
		}

		public int Qty
		{
			get { return _Qty; }
			set
			{
				_Qty = value;
				// Quantities below 1 are raised to 1 by this setter; the constructor writes the
				// field directly, so a new instance starts at 0.
				if (_Qty < 1) _Qty = 1;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public ClassProduct Product
		{
			get { return _Product; }
			set { _Product = value; }
		}

		public string Name
		{
			get { return _Product.Name; }
		}

		public string Description
		{
			get { return _Product.Description; }
		}

		public string Note
		{
			get { return _Product.Note; }
		}

		public string DisplayName
		{
			get { return _Product.DisplayName; }
		}

		public string BlankName
		{
			get { return _Product.BlankName; }
		}

		[System.ComponentModel.Browsable(false)]
		public string FullName
		{
			get
			{
				String Str = _Product.Name;
				if (_Product.Description.Trim().Length > 0)
					Str += " : " + _Product.Description;

				// Only nested entries (ParentID above 0) get the bracketed quantity with a
				// localized word after the name and description.
				if (_ParentID > 0)
					Str += " [" + _Qty.ToString() + " " + ClassLoc.S(402003) + "]";

				return Str;
			}
		}

		public ClassStructure()
		{
			_ID = 0;
			_ParentID = 0;
			_Qty = 0;
			_Product = new ClassProduct();
		}
	}
	
	public class ClassStructures
	{
		private TreeNode _Node;
		private int _Count;

		public TreeNode Node
		{
			get { return _Node; }
			set { _Node = value; }
		}
		public int Count
		{
			get { return _Count; }
			set { _Count = value; }
		}
    
		public ClassStructures()
		{
			_Node = new TreeNode();
			_Node.Name = "z";
			_Node.Text = ClassLoc.S("Изделия");
			_Node.ImageKey = "m";
			_Node.SelectedImageKey = "m";

			_Count = 0;
		}

		public List<ClassStructure> GetList()
		{
			List<ClassStructure> list = new List<ClassStructure>();
			Scan(list, _Node.Nodes);
			return list;
		}

		private void Scan(List<ClassStructure> structProducts, TreeNodeCollection Nodes)
		{
			// Each node is added before its children. Nodes without a Tag are skipped, but their
			// children are still visited.
			foreach (TreeNode nd in Nodes)
			{
				if (nd.Tag != null)
				{
					ClassStructure structProduct = (ClassStructure)nd.Tag;
					structProducts.Add(structProduct);
				}
				Scan(structProducts, nd.Nodes);
			}
		}

		// Создание узла "Прочие изделия", из списка изделий, которые не входят в состав изделий данного заказа
		public TreeNode GetNodeOtherProducts(bool OnlyAsm = false)
		{
			// Nod stays null until a product qualifies, so the method returns null when every
			// product is already in the tree or filtered out.
			TreeNode Nod = null;
			// Список имеющихся в составе заказа изделий
			List<ClassStructure> list = GetList();
			ClassList<ClassProduct> listProducts = new ClassList<ClassProduct>();
			// Each call reloads the full product list from the shared FormMain.DBase.
			FormMain.DBase.ProductsLoad(listProducts, false);
			foreach (ClassProduct product in listProducts)
			{
				// Если нужны только сборочные изделия и текущее изделие является деталью, то переходим к следующему
				if (OnlyAsm && product.Kind == ClassProduct.eKind.Part) continue;
				// Если изделие уже имеется в составе заказа, то переходим к следующему
				if (list.FirstOrDefault(x => x.Product.ID == product.ID) != null) continue;
				// Создаем узел
				ClassStructure structItem = new ClassStructure();
				structItem.Product = product;
				if (Nod == null)
				{
					Nod = new TreeNode();
					Nod.Name = "w";
					Nod.Text = ClassLoc.S("Прочие изделия");
					Nod.ImageKey = "m";
					Nod.SelectedImageKey = "m";
				}
				TreeNode newNode = new TreeNode();
				// structItem.ID is still 0 here, so every node in this branch gets the Name "z0".
				newNode.Name = "z" + structItem.ID.ToString();
				newNode.Text = structItem.FullName;
				newNode.Tag = structItem;
				if (structItem.Product.Kind == ClassProduct.eKind.Part)
				{
					newNode.ImageKey = "z";
					newNode.SelectedImageKey = "z";
				}
				else
				{
					newNode.ImageKey = "zzz";
					newNode.SelectedImageKey = "zzz";
				}
				Nod.Nodes.Add(newNode);
			}
			return Nod;
		}

		public static int FullQty(List<ClassStructure> Struct, ClassStructure structItem)
		{
			int ID = structItem.Product.ID;
			int ParentID = structItem.ParentID;
			bool Next = false;
			int result = 1;
			// Walks the list backwards, so parents must come before children, as GetList produces.
			// The first match needs the item's own product and parent. After that, ID becomes the
			// matched entry's ParentID and any earlier entry with that product ID matches. For
			// A(qty 1), B(qty 3, parent A), C(qty 2, parent B), tracing C gives 2, then 6, then 6.
			for (int Index = Struct.Count - 1; Index >= 0; Index--)
			{
				if (Struct[Index].Product.ID == ID && (Struct[Index].ParentID == ParentID | Next))
				{
					result *= Struct[Index].Qty;
					ID = Struct[Index].ParentID;
					ParentID = -1;
					Next = true;
				}
			}
			return result;
		}
	}
}
