/*
 * Stores a matrix in a two-dimensional double array whose size is fixed at construction; this is
 * the concrete type that every Matrix operator returns. Elements start as NaN until written, Copy
 * and Clone build new element-by-element copies, and reads and writes go through a bounds-checked
 * indexer.
 */
using System;

namespace Brimeto.Geodetic.Math
{
	public class RectangularMatrix : Matrix
	{
		#region Fields
		private Double[,] m;
		#endregion

		#region Constructors
		protected RectangularMatrix() : base()
		{
			m = null;
		}

		public RectangularMatrix( int rows, int columns) : base()
		{
			// Both dimensions must be at least 1; zero or negative sizes throw ArgumentException.
			if( rows >= 1 && columns >= 1)
			{
				m = new Double[ rows, columns];
				// NaN marks elements that were never written, so a result used before being fully
				// filled shows NaN rather than a silent zero.
				this.SetAllElementsTo( double.NaN);
				return;
			}
			throw new ArgumentException();
		}
		#endregion

		public static RectangularMatrix Copy( Matrix from)
		{
			// Rejects sources reporting fewer than one row or column, matching the constructor's
			// rule.
			if( from.Rows < 1)
				throw new ArgumentException();
			if( from.Columns < 1)
				throw new ArgumentException();

			RectangularMatrix to = new RectangularMatrix( from.Rows, from.Columns);

			for( int row = 0; row < from.Rows; row++)
			{
				for( int column = 0; column < from.Columns; column++)
				{
					to[row,column] = from.Get(row,column);
				}
			}
			return to;
		}

		#region Properties
		public override int Rows
		{
			get
			{
				return m.GetLength(0);
			}
		}

		public override int Columns
		{
			get
			{
				return m.GetLength(1);
			}
		}
		#endregion

		#region Indexers

		public override double Get (int row, int column)
		{
			return this[row, column];
		}

		public double this[ int row, int column]
		{
			get
			{
				// A row outside 0 to Rows-1 or a column outside 0 to Columns-1 throws
				// IndexOutOfRangeException.
				if( row < Rows)
				{
					if (column < Columns)
					{
						if (row >= 0)
						{
							if (column >= 0)
							{
								return m[row, column];
							}
						}
					}
				}

				throw new IndexOutOfRangeException();
			}
			set
			{
				if( row < Rows)
				{
					if (column < Columns)
					{
						if (row >= 0)
						{
							if (column >= 0)
							{
								m[row, column] = value;
								return;
							}
						}
					}
				}
				throw new IndexOutOfRangeException();
			}
		}
		#endregion

		#region Methods
		public void SetAllElementsTo( double d)
		{
			for(	int row = 0;
					row < Rows;
					row++
				)
			{
				for(	int column = 0;
						column < Columns;
						column++
				)
				{
					this[row, column] = d;
				}
			}
		}

		/// <summary>
		/// Returns object, so callers cast to RectangularMatrix to use the indexer.
		/// </summary>
		public override object Clone()
		{
			return RectangularMatrix.Copy( this);
		}
		#endregion
	}
}
