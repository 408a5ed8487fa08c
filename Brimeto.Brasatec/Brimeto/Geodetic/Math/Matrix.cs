/*
 * Defines an abstract matrix that exposes only its size and element reads through Get, plus
 * arithmetic operators and transposition. Every result is built as a new RectangularMatrix, and
 * the operands are only read, so a subclass needs to supply only dimensions and element access.
 */
using System;

namespace Brimeto.Geodetic.Math
{
	public abstract class Matrix
	{
		#region Fields
		#endregion

		#region Properties
		public abstract int Rows { get; }
		public abstract int Columns { get; }
		#endregion

		#region Indexers
		public abstract double Get(int row, int column);
		#endregion

		#region Methods
		public abstract object Clone();
		#endregion

		#region Operators

		public static Matrix operator *(Matrix m1, Matrix m2)
		{
			// Inner dimensions must match; for example, a 2x3 times a 3x4 gives a 2x4 result in
			// which each entry sums three products.
			if (m1.Columns != m2.Rows)
				throw new ArgumentException();

			RectangularMatrix result = new RectangularMatrix(m1.Rows, m2.Columns);

			for (int i = 0; i < m1.Rows; i++)
			{
				for (int j = 0; j < m2.Columns; j++)
				{
					// New elements start as NaN, so each entry is zeroed before accumulating;
					// otherwise every sum would stay NaN.
					result[i,j] = 0;
					for (int k = 0; k < m1.Columns; k++)
					{
						result[i,j] += m1.Get(i,k) * m2.Get(k,j);
					}
				}
			}
			return result;
		}

		public static Matrix operator +(Matrix m1, Matrix m2)
		{
			if( m1.Rows != m2.Rows)
				throw new ArgumentException();

			if( m1.Columns != m2.Columns)
				throw new ArgumentException();

			RectangularMatrix result = RectangularMatrix.Copy(m1);

			for (int i = 0; i < m1.Rows; i++)
			{
				for (int j = 0; j < m1.Columns; j++)
				{
					result[i,j] += m2.Get(i,j);
				}
			}
			return result;
		}

		public static Matrix operator -(Matrix m1, Matrix m2)
		{
			// Scales a copy of m2 by -1 and adds it to a copy of m1, so two new matrices are
			// built; the addition performs the dimension checks.
			return m1 + -1 * m2;
		}

		public static Matrix operator *(Matrix m, double d)
		{
			RectangularMatrix result = RectangularMatrix.Copy(m);

			for (int i = 0; i < m.Rows; i++)
			{
				for (int j = 0; j < m.Columns; j++)
				{
					result[i,j] *= d;
				}
			}
			return result;
		}

		public static Matrix operator *(double d, Matrix m)
		{
			return m*d;
		}
		#endregion

		public Matrix Transposed
		{
			get
			{
				// The result swaps the dimensions, so a 2x3 matrix yields a 3x2 one.
				RectangularMatrix result = new RectangularMatrix(this.Columns, this.Rows);

				for(int i = 0; i < this.Rows; i++)
				{
					for(int j = 0; j < this.Columns; j++)
					{
						result[j, i] = Get(i,j);
					}
				}

				return result;
			}
		}
	}
}
