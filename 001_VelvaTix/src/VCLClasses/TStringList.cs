/*
 * Keeps an in-memory list of strings behind the TStrings Get, Put, Insert and Delete overrides,
 * turning each out-of-range index into a TStringListError. It also supplies a forward-only
 * enumerator that walks any TStrings by index up to its Count.
 */
using System;
using System.Collections.Generic;
using System.Resources;

namespace VCLClasses
{
	[Serializable]
	public class TStringListError : System.ApplicationException
	{
		public TStringListError(string AMessage) : base(AMessage)
		{
		}
	}

	public class TStringsEnumerator : System.Collections.IEnumerator
	{
		private TStrings FStrings;
		/// <summary>
		/// Starts one before the first item, so the first MoveNext lands on index 0.
		/// </summary>
		private int FIndex = -1;
		
		internal TStringsEnumerator(TStrings AStrings)
		{
			FStrings = AStrings;
		}

		public object Current
		{
			get
			{
				return FStrings[FIndex];
			}
		}

		/// <summary>
		/// Advancing stops once FIndex reaches Count, so calls past the end keep returning false
		/// rather than growing the index; with Count 2 the calls return true, true, false, false.
		/// </summary>
		public bool MoveNext()
		{
			if (FIndex < FStrings.Count )
				FIndex ++;
			return (FIndex < FStrings.Count);
		}

		public void Reset()
		{
			FIndex = -1;
		}
	}

	/// <summary>
	/// Lista de cadenas guardada en memoria.
	/// </summary>
	public class TStringList : TStrings
	{
		private readonly List<string> FList = new List<string>();

		public override int Count
		{
			get
			{
				return FList.Count;
			}
		}

		protected override string Get(int index)
		{
			if (index < 0 || index >= FList.Count)
			{
				throw new TStringListError(string.Format("List index out of bounds ({0})", index));
			}
			return FList[index];
		}

		protected override void Put(int index, string s)
		{
			if (index < 0 || index >= FList.Count)
			{
				throw new TStringListError(string.Format("List index out of bounds ({0})", index));
			}
			// Null is stored as an empty string, so the list never holds null; Insert does the
			// same.
			FList[index] = s ?? "";
		}

		protected override void Insert(int index, string s)
		{
			// Unlike Get, Put and Delete, an index equal to Count is allowed here, which appends
			// at the end.
			if (index < 0 || index > FList.Count)
			{
				throw new TStringListError(string.Format("List index out of bounds ({0})", index));
			}
			FList.Insert(index, s ?? "");
		}

		protected override void Delete(int index)
		{
			if (index < 0 || index >= FList.Count)
			{
				throw new TStringListError(string.Format("List index out of bounds ({0})", index));
			}
			FList.RemoveAt(index);
		}

		public override void Clear()
		{
			FList.Clear();
		}

		/// <summary>
		/// Ordena las cadenas sin distinguir mayúsculas.
		/// </summary>
		public void Sort()
		{
			// The comparison is culture-aware and case-insensitive, so "b" and "B" compare equal
			// and their relative order after sorting is not fixed.
			FList.Sort(StringComparer.CurrentCultureIgnoreCase);
		}
	}
}
