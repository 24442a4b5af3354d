/*
 * Represents a money amount as a fixed-point value: a single long holding the amount in
 * ten-thousandths, which gives four decimal places. Conversions from long, decimal and double
 * multiply by Factor through the private Cast overloads, and conversions back divide by it.
 * Equality, ordering and hashing all compare that one raw long. In operators that mix two Currency
 * values, multiplication and division rescale by Factor once. With a plain number, addition and
 * subtraction scale that number first, while multiplication and division use it unscaled.
 */
namespace VelvaTix
{
	public struct Currency : System.IComparable<Currency>, System.IEquatable<Currency>, System.IComparable
	{
		/// <summary>
		/// Raw amount in units of 1/Factor, so 2.5 is stored as 25000; the default struct value
		/// means zero.
		/// </summary>
		private long _val;
		private const long Factor = 10000;

		public Currency(Currency src) : this()
		{
			_val = src._val;
		}

		#region "roundtoint64"
		private long _roundToInt64(decimal valor)
		{
			return System.Convert.ToInt64(valor);
		}

		private long _roundToInt64(double valor)
		{
			return System.Convert.ToInt64(valor);
		}
		#endregion

		#region "comparable y equals"
		override public int GetHashCode()
		{
			return _val.GetHashCode();
		}

		public int CompareTo(Currency other)
		{
			// Equal raw values return 0 directly; otherwise the raw longs decide the order, so the
			// result matches Equals.
			if (Equals(other))
			{
				return 0;
			}
			return _val.CompareTo(other._val);
		}

		int System.IComparable.CompareTo(object other)
		{
			// A null or any non-Currency argument fails this test and throws instead of being
			// ordered.
			if (!(other is Currency))
			{
				throw new System.InvalidOperationException("CompareTo: Not a Currency");
			}
			return CompareTo((Currency)other);
		}

		public bool Equals(Currency other)
		{
			return this._val == other._val;
		}

		public override bool Equals(object other)
		{
			if (!(other is Currency))
			{
				return false;
			}
			return Equals((Currency)other);
		}
		#endregion

		#region "operadores lógicos"
		//operadores lógicos
		public static bool operator <(Currency c1, Currency c2)
		{
			return c1.CompareTo(c2) < 0;
		}

		public static bool operator >(Currency c1, Currency c2)
		{
			return c1.CompareTo(c2) > 0;
		}

		public static bool operator ==(Currency c1, Currency c2)
		{
			return c1.Equals(c2);
		}

		public static bool operator !=(Currency c1, Currency c2)
		{
			return !(c1 == c2);
		}
		#endregion

		//operadores aritméticos
		public static Currency operator +(Currency c1, Currency c2)
		{
			c1._val += c2._val;
			return c1;
		}

		public static Currency operator -(Currency c1, Currency c2)
		{
			c1._val -= c2._val;
			return c1;
		}

		public static Currency operator *(Currency c1, Currency c2)
		{
			Currency result;
			// Both raw values carry Factor, so one division restores the scale: 1.5 * 0.5 gives
			// 15000 * 5000 / 10000 = 7500, which is 0.75.
			result._val = c1._val * c2._val / Factor;
			return result;
		}

		public static Currency operator /(Currency c1, Currency c2)
		{
			// The dividend is scaled up before the integer division so the quotient keeps four
			// places: 1.5 / 0.5 gives 150000000 / 5000 = 30000, which is 3.0.
			c1._val *= Factor;
			c1._val /= c2._val;
			return c1;
		}

		public static Currency operator %(Currency c1, Currency c2)
		{
			c1._val %= c2._val;
			return c1;
		}

		#region "operadores de conversión implicita"
		//conversiones implicitas
		public static implicit operator Currency(long amount)
		{
			Currency result;
			result._val = Cast(ref amount);
			return result;
		}

		public static implicit operator Currency(decimal amount)
		{
			Currency result;
			result._val = Cast(ref amount);
			return result;
		}

		public static implicit operator Currency(double amount)
		{
			Currency result;
			result._val = Cast(ref amount);
			return result;
		}

		public static implicit operator long(Currency money)
		{
			// Integer division truncates toward zero, so 2.9999 (29999) becomes 2 and -2.5 becomes
			// -2.
			return money._val / Factor;
		}
		public static implicit operator decimal(Currency money)
		{
			return money._val / (decimal)Factor;
		}
		public static implicit operator double(Currency money)
		{
			return money._val / (double)Factor;
		}
		#endregion

		#region "Operadores lógicos de igualdad con tipos base"
		//equals con tipos base
		public static bool operator ==(Currency money, long value)
		{
			// The long is scaled before comparing, so a Currency of 3.0 (30000) equals the long 3.
			return money._val == Cast(ref value);
		}

		public static bool operator !=(Currency money, long value)
		{
			return !(money._val == Cast(ref value));
		}

		public static bool operator ==(Currency money, decimal value)
		{
			return money._val == Cast(ref value);
		}

		public static bool operator !=(Currency money, decimal value)
		{
			return !(money._val == Cast(ref value));
		}

		public static bool operator ==(Currency money, double value)
		{
			// The double is rounded to four places first, so any two doubles that round to the
			// same ten-thousandth compare equal to the same Currency.
			return money._val == Cast(ref value);
		}

		public static bool operator !=(Currency money, double value)
		{
			return !(money._val == Cast(ref value));
		}
		#endregion

		#region "Operadores aritméticos con tipos base"
		//operadores basicos con tipos base
		public static Currency operator +(Currency money, long value)
		{
			Currency result;
			result._val = money._val + Cast(ref value);
			return result;
		}

		public static Currency operator +(Currency money, decimal value)
		{
			Currency result;
			result._val = money._val + Cast(ref value);
			return result;
		}

		public static Currency operator +(Currency money, double value)
		{
			Currency result;
			result._val = money._val + Cast(ref value);
			return result;

		}

		public static Currency operator -(Currency money, long value)
		{
			Currency result;
			result._val = money._val - Cast(ref value);
			return result;
		}

		public static Currency operator -(Currency money, decimal value)
		{
			Currency result;
			result._val = money._val - Cast(ref value);
			return result;
		}

		public static Currency operator -(Currency money, double value)
		{
			Currency result;
			result._val = money._val - Cast(ref value);
			return result;
		}

		public static Currency operator *(Currency money, long value)
		{
			// The long is not scaled here, since only one operand may carry Factor: 1.5 * 2 gives
			// 15000 * 2 = 30000, which is 3.0.
			money._val *= value;
			return money;
		}

		public static Currency operator *(Currency money, decimal value)
		{
			money._val = (long)(money._val * value);
			return money;
		}

		public static Currency operator *(Currency money, double value)
		{
			money._val = (long)(money._val * value);
			return money;
		}

		public static Currency operator /(Currency money, long value)
		{
			Currency result;
			// Integer division of the raw value truncates toward zero, so 1.0 / 3 gives 10000 / 3
			// = 3333, which is 0.3333; a zero divisor throws DivideByZeroException.
			result._val = money._val / value;
			return result;
		}

		public static Currency operator /(Currency money, decimal value)
		{
			Currency result;
			// The decimal quotient is cast to long, which truncates toward zero rather than
			// rounding.
			result._val = (long)(money._val / value);
			return result;
		}

		public static Currency operator /(Currency money, double value)
		{
			Currency result;
			result._val = (long)(money._val / value);
			return result;
		}
		#endregion

		#region "Cast privados"
		//Privados esenciales
		private static long Cast(ref long valor)
		{
			return valor * Factor;
		}
		private static long Cast(ref double valor)
		{
			// Math.Round without a mode rounds midpoints to even, so 0.00005 (0.5 scaled) becomes
			// 0 and 0.00015 becomes 2.
			return (long)System.Math.Round(valor * Factor);
		}
		private static long Cast(ref decimal valor)
		{
			// Unlike the double overload, this cast truncates: 0.00019 scales to 1.9 and is stored
			// as 1.
			return (long)(valor * Factor);
		}
		#endregion

		//Overridded
		public override string ToString()
		{
			// The text comes from the exact decimal value, so 25000 prints as 2.5 in the current
			// culture's format.
			return ((decimal)this).ToString();
		}
	}
}
