using System;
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
		private int FIndex = -1;
		
		internal TStringsEnumerator(TStrings AStrings)
		{
			FStrings = AStrings;
		}

		/// <summary>
		/// Valid only after MoveNext returned true; before the first call the index is -1.
		/// </summary>
		public object Current
		{
			get
			{
				return FStrings[FIndex];
			}
		}

		/// <summary>
		/// The index stops at Count, so calling MoveNext again after the end keeps returning false
		/// without advancing further.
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
}
