using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;

namespace PlayItemTypes
{
	/// <summary>
	/// The play item types (code, name, 16x16 icon, colour) of the imported logs, loaded from the
	/// database when made.
	/// </summary>
	public class Types
	{
		public class Item
		{
			string _code;
			string _text;
			Image _image;
			Color _itemColor;

			public Item(string Code, string Text, Image Image, Color ItemColor)
			{
				_code = Code;
				_text = Text;
				_image = Image;
				_itemColor = ItemColor;
			}

			public string Code
			{
				get { return _code; }
			}

			public string Text
			{
				get { return _text; }
			}

			public Image Image
			{
				get { return _image; }
			}

			public Color ItemColor
			{
				get { return _itemColor; }
			}
		}

		ArrayList _items = new ArrayList();

		public Types()
		{
			DataTable table = new DataTable();
			new SqlDataAdapter("SELECT Code, Naziv, Ikona, Boja FROM log_PlayItemTypes ORDER BY PlayItemTypeID", BelveTro.Context.Connection).Fill(table);
			foreach (DataRow r in table.Rows)
			{
				Bitmap image = null;
				if (r["Ikona"] != DBNull.Value)
				{
					// the top-left pixel is the transparent colour, as in the type editor
					image = new Bitmap(new MemoryStream((byte[])r["Ikona"]));
					image.MakeTransparent(image.GetPixel(0, 0));
				}
				_items.Add(new Item((string)r["Code"], (string)r["Naziv"], image,
					r["Boja"] == DBNull.Value ? Color.Empty : Color.FromArgb((int)r["Boja"])));
			}
		}

		public IEnumerable Items
		{
			get { return _items; }
		}

		/// <summary>
		/// The type with the given code, or null.
		/// </summary>
		public Item GetItemByCode(string Code)
		{
			foreach (Item item in _items)
				if (item.Code == Code)
					return item;
			return null;
		}
	}
}
