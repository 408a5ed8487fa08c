namespace Brimeto.Geodetic.Math {

	using System;
	
	/// <summary>
	/// Vector.
	/// </summary>
	public class Vector: RectangularMatrix {
	
		/// <summary>
		/// Protected default constructor.
		/// </summary>
		protected Vector() : base () {
		}
		
		/// <summary>
		/// Creates a new vector.
		/// </summary>
		/// <param name="dimension">the length of the vector</param>
		public Vector(int dimension): base(dimension, 1) {
		}
		
		/// <summary>
		/// Creates a new vector from the array.
		/// </summary>
		/// <param name="d">the array</param>
		public Vector(double[] d): base(d.Length, 1) {
			// Elements are copied one by one, so later changes to the array do not reach the
			// vector; a null array fails on d.Length before any element is read.
			for (int i = 0; i < d.Length; ++i) {
				this[i] = d[i];
			}
		}
		
		/// <summary>
		/// Returns a vector equals to this one.
		/// </summary>
		/// <returns>an object of <code>Vector</code></returns>
		public override Object Clone() {			
			Vector v = new Vector(Dimension);
			
			// A fresh vector is filled element by element, so the clone shares no storage with
			// this one and changing one leaves the other as it was.
			for (int i = 0; i<Dimension; i++) {
				v[i] = this[i];
			}
			
			return v;
		}
		
		/// <summary>
		/// Indexer Property - Gives access to the elements.
		/// <br>As the base class defines a 2-dimensional matrix, the columns of this class
		/// are hardcoded and the rows are available.</br>
		/// </summary>
        /// <param name="row">the row for which to get or set the value</param>
		/// <returns>the value for this row</returns>
		public double this[int row] {
			get {
				// A vector is stored as a single-column matrix, so every element lives in column 0
				// and the row picks the element.
				return this[row,0];
			}
			set {
				this[row,0] = value;
			}
		}
		
		/// <summary>
		/// Property: Returns the length of the vector.
		/// </summary>
		public int Dimension {
			get {
				return this.Rows;
			}
		}

		
		/// <summary>
		/// Calculates the sum of two vectors.
		/// </summary>
		/// <param name="v1">the first vector</param>
		/// <param name="v2">the second vector</param>
		/// <returns>v1+v2</returns>
		public static Vector operator +(Vector v1, Vector v2) {
			// Vectors of different length are refused before any element is touched, so neither
			// operand is changed and no partial result is returned.
			if (v1.Dimension != v2.Dimension)
				throw new ArgumentException();
			// The sum is built on a clone of v1, so both operands keep their values.
			Vector erg = (Vector) v1.Clone();
			for (int i = 0; i<v1.Dimension;i++) {
				erg[i] = erg[i] + v2[i];
			}
			return erg;
		}
		
		/// <summary>
		/// Calculates the difference of two vectors.
		/// </summary>
		/// <param name="v1">the first vector</param>
		/// <param name="v2">the second vector</param>
		/// <returns>v1-v2</returns>
		public static Vector operator -(Vector v1, Vector v2) {
			// Subtraction reuses addition on the negated v2, so the length check in operator +
			// also guards this operator.
			return v1 + (-1 * v2);
		}
		
		/// <summary>
		/// Multiplies one vector with another.
		/// </summary>
		/// <param name="v1">the first vector</param>
		/// <param name="v2">the second vector</param>
		/// <returns>v1*v2</returns>
		public static double operator *(Vector v1, Vector v2) {
			// The transposed v1 times v2 is a 1x1 matrix, and its single element is the dot
			// product; for example (1,2)·(3,4) = 1*3 + 2*4 = 11.
			return (v1.Transposed * (Matrix) v2).Get(0,0);
		}
		
		/// <summary>
		/// Multiplies one vector with another.
		/// </summary>
		/// <param name="v1">the first vector</param>
		/// <param name="v2">the second vector</param>
		/// <returns>v1*v2<E>T </E></returns>
		public static Matrix operator %(Vector v1, Vector v2) {
			// A column times a row gives the outer product, so vectors of lengths m and n give an
			// m-by-n matrix.
			return (Matrix) v1 * v2.Transposed;
		}
		
		/// <summary>
		/// Multiplies a vector with a double value.
		/// </summary>
		/// <param name="v">the vector</param>
		/// <param name="d">the double value</param>
		/// <returns>v*d</returns>
		public static Vector operator *(Vector v, double d) {
			Vector erg = (Vector) v.Clone();
			
			for (int i = 0; i < v.Dimension; i++)
				erg[i] = v[i] * d;
				
			return erg;
		}
					
		/// <summary>
		/// Multiplies a vector with double value. Mind the order.
		/// </summary>
		/// <param name="d">the double value</param>
		/// <param name="v">the vector</param>
		/// <returns>d*v</returns>
		public static Vector operator *(double d, Vector v) {
			return v * d;
		}
		
        /// <summary>
        /// Multiplies a rectangular matrix with a vector.
        /// </summary>
        /// <param name="m">The rectangular matrix.</param>
        /// <param name="v">The vector.</param>
		public static Vector operator *(Matrix m, Vector v) {
			Vector erg;
			
			// The product is a matrix with one column, so its column 0 is copied into a new vector
			// of the same row count.
			Matrix zw = m * (Matrix) v;
			
			// Konvertierung der 1-z Matrix in einen Vektor
			erg = new Vector(zw.Rows);
			for (int i = 0; i < zw.Rows; i++)
				erg[i] = zw.Get(i,0);
			
			return erg;
		}
		
	}
	
}
