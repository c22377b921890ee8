/*
 * Holds a frame's side proportion as two non-negative floats whose quotient is Factor, and offers
 * static helpers that measure, format and parse such proportions. From a size, the helpers divide
 * the longer side by the shorter, round to two decimals and look the result up in Usuales with a
 * 0.01 tolerance, so a known proportion prints as "a:b" and any other as a two-decimal number.
 * Leer parses text written either as "a:b" or as a single number. Equality and hashing compare
 * only Factor, so 8:6 equals 4:3.
 */
using System;
using System.Text;

using System.Drawing;


namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Ratio de proporción entre los lados de un marco.
	/// </summary>
	public sealed class RatioMarco
	{
		private readonly float dividendo;
		private readonly float divisor;


		/// <summary>
		/// Proporciones de marco usuales en obras fotográficas.
		/// </summary>
		public static readonly RatioMarco[] Usuales = new RatioMarco[]
		{
			new RatioMarco( 3f, 2f ),
			new RatioMarco( 4f, 3f ),
			new RatioMarco( 5f, 4f ),
			new RatioMarco( 7f, 5f ),
			new RatioMarco( 16f, 9f )
		};

		/// <summary>
		/// A zero divisor throws; signs are dropped, so (-3, 2) is stored as 3:2. The dividend is
		/// not required to be the larger side, so (2, 3) gives Factor 0.667.
		/// </summary>
		public RatioMarco( float dividendo, float divisor )
		{
			if ( 0f == divisor )
			{
				throw new ArgumentException( "divisor" );
			}

			this.dividendo = Math.Abs( dividendo );
			this.divisor = Math.Abs( divisor );
		}

		/// <summary>
		/// The longer side becomes the dividend, e.g. 600x900 is stored as 900:600 with Factor 1.5;
		/// only the shorter side, the divisor, is checked for zero.
		/// </summary>
		public RatioMarco( System.Drawing.SizeF tamaño )
		{
			if ( tamaño.Width >= tamaño.Height )
			{
				if ( 0f == tamaño.Height )
				{
					throw new ArgumentException( "Height" );
				}

				this.dividendo = Math.Abs( tamaño.Width );
				this.divisor = Math.Abs( tamaño.Height );
			}
			else
			{
				if ( 0f == tamaño.Width )
				{
					throw new ArgumentException( "Width" );
				}

				this.dividendo = Math.Abs( tamaño.Height );
				this.divisor = Math.Abs( tamaño.Width );
			}
		}

		public float Factor
		{
			get
			{
				return ( this.dividendo / this.divisor );
			}
		}


		public override string ToString()
		{
			return this.ToLongString();
		}


		public string ToLongString()
		{
			return String.Format( "{0}:{1} ({2:F2})", this.dividendo, this.divisor, this.Factor );
		}


		public string ToShortString()
		{
			return String.Format( "{0}:{1}", this.dividendo, this.divisor );
		}


		/// <summary>
		/// Hashes Factor so that it stays consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Factor.GetHashCode();
		}


		public override bool Equals( object obj )
		{
			if ( obj == null || this.GetType() != obj.GetType() )
			{
				return false;
			}

			RatioMarco ratio = ( RatioMarco )obj;

			return ( this.Factor == ratio.Factor );
		}


		public static string Format( System.Drawing.SizeF tamañoMarco )
		{
			float ratio;

			RatioMarco.CalcularRatio( tamañoMarco, true, out ratio );

			RatioMarco ratioUsual;

			if ( RatioMarco.BuscarUsual( ratio, out ratioUsual ) )
			{
				return ratioUsual.ToShortString();
			}
			else
			{
				return ratio.ToString( "F2" );
			}
		}


		public static void Format( System.Drawing.SizeF tamañoMarco, StringBuilder buffer )
		{
			float ratio;

			RatioMarco.CalcularRatio( tamañoMarco, true, out ratio );

			RatioMarco ratioUsual;

			if ( RatioMarco.BuscarUsual( ratio, out ratioUsual ) )
			{
				buffer.Append( ratioUsual.ToShortString() );
			}
			else
			{
				buffer.Append( ratio.ToString( "F2" ) );
			}
		}


		/// <summary>
		/// Rounds to two decimals, e.g. 1920x1080 gives 1.7777… and then 1.78.
		/// </summary>
		public static bool CalcularRatio( System.Drawing.SizeF tamañoMarco, bool redondear, out float ratio )
		{
			if ( RatioMarco.CalcularRatio( tamañoMarco, out ratio ) )
			{
				ratio = ( float )Math.Round( ratio, 2 );
				return true;
			}

			return false;
		}


		public static bool CalcularRatio( System.Drawing.SizeF tamañoMarco, out float ratio )
		{
			// Equal sides take this branch and give 1.
			if ( tamañoMarco.Width >= tamañoMarco.Height )
			{
				if ( 0f == tamañoMarco.Height )
				{
					ratio = 0F;
					return false;
				}
				else
				{
					ratio = ( float )Math.Abs( ( double )tamañoMarco.Width / ( double )tamañoMarco.Height );
					return true;
				}
			}
			else
			{
				if ( 0f == tamañoMarco.Width )
				{
					ratio = 0F;
					return false;
				}
				else
				{
					ratio = ( float )Math.Abs( ( double )tamañoMarco.Height / ( double )tamañoMarco.Width );
					return true;
				}
			}
		}


		public static float CalcularRatio( float anchura, float altura )
		{
			if ( anchura >= altura )
			{
				return ( float )Math.Abs( ( double )anchura / ( double )altura );
			}
			else
			{
				return ( float )Math.Abs( ( double )altura / ( double )anchura );
			}
		}


		/// <summary>
		/// Returns the first match in array order. The usual factors (1.5, 1.333, 1.25, 1.4, 1.778)
		/// lie more than 0.02 apart, so at most one can match; 1.78 is within 0.0023 of 16/9 and
		/// yields 16:9.
		/// </summary>
		public static bool BuscarUsual( float factor, out RatioMarco ratio )
		{
			foreach ( RatioMarco usual in RatioMarco.Usuales )
			{
				if ( Math.Abs( usual.Factor - factor ) < 0.01f )
				{
					ratio = usual;
					return true;
				}
			}

			ratio = null;
			return false;
		}


		public static bool Leer( string texto, out RatioMarco ratio )
		{
			if ( null == texto )
			{
				ratio = null;
				return false;
			}

			texto = texto.Trim();

			if ( texto.Length < 1 )
			{
				ratio = null;
				return false;
			}
			
			// A colon selects pair parsing; otherwise the text is read as a single factor.
			int p = texto.IndexOf( ':' );

			try
			{
				if ( p < 0 )
				{
					return RatioMarco.LeerValor( texto, out ratio );
				}
				else
				{
					return RatioMarco.LeerPar( texto, p, out ratio );
				}
			}
			catch
			{
				ratio = null;
				return false;
			}
		}


		private static bool LeerPar( string texto, int pos, out RatioMarco ratio )
		{
			string dividendo = texto.Substring( 0, pos );

			StringBuilder x = new StringBuilder( 8 );

			for ( int i = 0; i < dividendo.Length; i++ )
			{
				char c = dividendo[ i ];
				
				// Keeps the leading run of digits and punctuation (which includes '.', ',' and
				// '-') and stops at the first other character, so "16:9 panorámico" reads the
				// divisor as "9".
				if ( !Char.IsDigit( c ) && !Char.IsPunctuation( c ) )
				{
					break;
				}
				
				x.Append( c );
			}

			string divisor = texto.Substring( pos + 1 );

			StringBuilder y = new StringBuilder( 8 );

			for ( int i = 0; i < divisor.Length; i++ )
			{
				char c = divisor[ i ];
				
				if ( !Char.IsDigit( c ) && !Char.IsPunctuation( c ) )
				{
					break;
				}
				
				y.Append( c );
			}

			// float.Parse uses the current culture, so the decimal separator accepted depends on
			// it.
			float dividendoValor = float.Parse( x.ToString() );
			float divisorValor = float.Parse( y.ToString() );

			// A zero divisor is rejected here, before the constructor would throw.
			if ( 0F == divisorValor )
			{
				ratio = null;
				return false;
			}

			ratio = new RatioMarco( dividendoValor, divisorValor );
			return true;
		}


		private static bool LeerValor( string texto, out RatioMarco ratio )
		{
			StringBuilder dividendoValor = new StringBuilder( 8 );

			for ( int i = 0; i < texto.Length; i++ )
			{
				char c = texto[ i ];
				
				if ( !Char.IsDigit( c ) && !Char.IsPunctuation( c ) )
				{
					break;
				}
				
				dividendoValor.Append( c );
			}

			float dividendo = float.Parse( dividendoValor.ToString() );

			if ( 0F == dividendo )
			{
				ratio = null;
				return false;
			}

			// A single value is stored as N:1, e.g. "1.5" becomes 1.5:1.
			ratio = new RatioMarco( dividendo, 1 );
			return true;
		}
	}
}
