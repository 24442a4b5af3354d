using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VCLClasses
{
	/// <summary>
	/// Lista de cadenas al estilo VCL: cada cadena puede ser una entrada "nombre=valor".
	/// Los nombres se comparan sin distinguir mayúsculas.
	/// </summary>
	public abstract class TStrings : IEnumerable
	{
		private const char NameValueSeparator = '=';
		private const char Delimiter = ',';
		private const char QuoteChar = '"';

		public abstract int Count { get; }

		protected abstract string Get(int index);

		protected abstract void Put(int index, string s);

		protected abstract void Insert(int index, string s);

		protected abstract void Delete(int index);

		public abstract void Clear();

		public string this[int index]
		{
			get
			{
				return Get(index);
			}
			set
			{
				Put(index, value);
			}
		}

		public int Add(string s)
		{
			int indice = Count;
			Insert(indice, s);
			return indice;
		}

		public void AddStrings(TStrings strings)
		{
			for (int i = 0; i < strings.Count; i++)
			{
				Add(strings[i]);
			}
		}

		public void AddRange(IEnumerable<string> strings)
		{
			foreach (var s in strings)
			{
				Add(s);
			}
		}

		/// <summary>
		/// Posición de la entrada "name=...", o -1 cuando no existe.
		/// </summary>
		public int IndexOfName(string name)
		{
			for (int i = 0; i < Count; i++)
			{
				var s = Get(i);
				int p = s.IndexOf(NameValueSeparator);
				if (p >= 0 && string.Equals(s.Substring(0, p), name, StringComparison.CurrentCultureIgnoreCase))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Nombre de la entrada index (texto antes del primer '='), vacío si no tiene '='.
		/// </summary>
		public string Names(int index)
		{
			var s = Get(index);
			int p = s.IndexOf(NameValueSeparator);
			return p >= 0 ? s.Substring(0, p) : "";
		}

		/// <summary>
		/// Valor de la entrada index (texto después del primer '='), vacío si no tiene '='.
		/// </summary>
		public string ValueFromIndex(int index)
		{
			var s = Get(index);
			int p = s.IndexOf(NameValueSeparator);
			return p >= 0 ? s.Substring(p + 1) : "";
		}

		/// <summary>
		/// Valor de la entrada name; vacío cuando no existe.
		/// </summary>
		public string Values(string name)
		{
			int i = IndexOfName(name);
			return i >= 0 ? ValueFromIndex(i) : "";
		}

		/// <summary>
		/// Asigna el valor de la entrada name; un valor vacío borra la entrada.
		/// </summary>
		public void Values(string name, string value)
		{
			int i = IndexOfName(name);
			if (!string.IsNullOrEmpty(value))
			{
				if (i < 0)
				{
					i = Add("");
				}
				Put(i, name + NameValueSeparator + value);
			}
			else if (i >= 0)
			{
				Delete(i);
			}
		}

		/// <summary>
		/// Las cadenas separadas por comas; las que tienen espacios, comas o comillas van entre
		/// comillas, con las comillas internas dobladas.
		/// </summary>
		public string CommaText
		{
			get
			{
				if (Count == 1 && Get(0).Length == 0)
				{
					return new string(QuoteChar, 2);
				}
				var sb = new StringBuilder();
				for (int i = 0; i < Count; i++)
				{
					if (i > 0)
					{
						sb.Append(Delimiter);
					}
					var s = Get(i);
					bool comillas = false;
					foreach (var c in s)
					{
						if (c <= ' ' || c == QuoteChar || c == Delimiter)
						{
							comillas = true;
							break;
						}
					}
					if (comillas)
					{
						sb.Append(QuoteChar).Append(s.Replace(QuoteChar.ToString(), new string(QuoteChar, 2))).Append(QuoteChar);
					}
					else
					{
						sb.Append(s);
					}
				}
				return sb.ToString();
			}
			set
			{
				Clear();
				var texto = value ?? "";
				int p = 0;
				int n = texto.Length;
				while (p < n && texto[p] <= ' ')
				{
					p++;
				}
				while (p < n)
				{
					var sb = new StringBuilder();
					if (texto[p] == QuoteChar)
					{
						p++;
						while (p < n)
						{
							if (texto[p] == QuoteChar)
							{
								if (p + 1 < n && texto[p + 1] == QuoteChar)
								{
									sb.Append(QuoteChar);
									p += 2;
									continue;
								}
								p++;
								break;
							}
							sb.Append(texto[p]);
							p++;
						}
					}
					else
					{
						while (p < n && texto[p] > ' ' && texto[p] != Delimiter)
						{
							sb.Append(texto[p]);
							p++;
						}
					}
					Add(sb.ToString());
					while (p < n && texto[p] <= ' ')
					{
						p++;
					}
					if (p < n && texto[p] == Delimiter)
					{
						if (p + 1 == n)
						{
							Add("");
						}
						do
						{
							p++;
						}
						while (p < n && texto[p] <= ' ');
					}
				}
			}
		}

		/// <summary>
		/// Las cadenas, cada una terminada en salto de línea.
		/// </summary>
		public string Text
		{
			get
			{
				var sb = new StringBuilder();
				for (int i = 0; i < Count; i++)
				{
					sb.Append(Get(i)).Append("\r\n");
				}
				return sb.ToString();
			}
			set
			{
				Clear();
				if (string.IsNullOrEmpty(value))
				{
					return;
				}
				using (var lector = new StringReader(value))
				{
					string linea;
					while ((linea = lector.ReadLine()) != null)
					{
						Add(linea);
					}
				}
			}
		}

		public void LoadFromFile(string fileName)
		{
			Text = File.ReadAllText(fileName);
		}

		public override string ToString()
		{
			return Text;
		}

		public IEnumerator GetEnumerator()
		{
			return new TStringsEnumerator(this);
		}
	}
}
