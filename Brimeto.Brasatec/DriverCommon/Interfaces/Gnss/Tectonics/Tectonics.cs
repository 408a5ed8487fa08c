/*
 * Ranks the entries of a static tectonic plate polygon table by whether they contain a WGS84
 * position and how near they lie. GetNeighbours builds a TectonicsPlateList sized to that table
 * and calls FindNeighbours on it. FindNeighbours works on the same Info array in stages. It scores
 * each entry by bounding box, marks the plates named by containing entries as containing too, and
 * pushes duplicate entries of one plate to the back. It then sorts with ComparePlateInfo and
 * replaces estimates at the head with exact polygon distances until that head is exact. A
 * coordinate component of exactly 0 counts as null.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Tectonics
{
	/// <summary>
	/// Carries the query position; setters are internal, so code outside the assembly sets values
	/// only through the constructor, and FindNeighbours reads only Lat and Long.
	/// </summary>
	public class CoordWGS84
	{
		private double lat;

		private double lon;

		private double hgt;

		public double Lat
		{
			get
			{
				return lat;
			}
			internal set
			{
				lat = value;
			}
		}

		public double Long
		{
			get
			{
				return lon;
			}
			internal set
			{
				lon = value;
			}
		}

		public double Height
		{
			get
			{
				return hgt;
			}
			internal set
			{
				hgt = value;
			}
		}

		/// <summary>
		/// A default instance starts with every component at double.MaxValue rather than 0, so
		/// AllNull, AnyNull, NullHorizontal and NullVertical all report false until SetNull or real
		/// values are applied.
		/// </summary>
		public CoordWGS84()
		{
			Lat = double.MaxValue;
			Long = double.MaxValue;
			Height = double.MaxValue;
		}

		public CoordWGS84(double latitude, double longitude, double height)
		{
			Lat = latitude;
			Long = longitude;
			Height = height;
		}

		/// <summary>
		/// Returns true for this type; it is virtual, like the null checks, so derived types can
		/// answer differently.
		/// </summary>
		public virtual bool IsAbsolute()
		{
			return true;
		}

		/// <summary>
		/// Null means a component equal to 0.0, so a point at latitude 0 already makes AnyNull
		/// true, while AllNull needs all three components at 0.
		/// </summary>
		public virtual bool AllNull()
		{
			return Lat == 0.0 && Long == 0.0 && Height == 0.0;
		}

		public virtual bool AnyNull()
		{
			return Lat == 0.0 || Long == 0.0 || Height == 0.0;
		}

		/// <summary>
		/// True only when both Lat and Long are 0; Lat 0 with Long 12.5 gives false, and Height is
		/// not looked at.
		/// </summary>
		public virtual bool NullHorizontal()
		{
			if (Lat == 0.0)
			{
				return Long == 0.0;
			}
			return false;
		}

		public virtual bool NullVertical()
		{
			return Height == 0.0;
		}

		public virtual void SetNull()
		{
			Lat = 0.0;
			Long = 0.0;
			Height = 0.0;
		}
	}
	public partial class Tectonics
	{
		/// <summary>
		/// Entries are scanned in this order, and their positions are the indices FindNeighbours
		/// stores in TectonicsPlateInfo.Plate, so reordering the table changes those indices. One
		/// plate value may appear in several entries. The third argument is the plate
		/// FindNeighbours also marks as containing when this entry contains the position.
		/// </summary>
		internal static readonly List<PlatePolygon> PlatePolygons = new List<PlatePolygon>
		{
			new PlatePolygon((TectonicPlate)3, 3, (TectonicPlate)18, PlateBoundaryTables.ai),
			new PlatePolygon((TectonicPlate)44, 3, (TectonicPlate)5, PlateBoundaryTables.bd),
			new PlatePolygon((TectonicPlate)46, 3, (TectonicPlate)5, PlateBoundaryTables.an),
			new PlatePolygon((TectonicPlate)5, 1, (TectonicPlate)0, PlateBoundaryTables.b),
			new PlatePolygon((TectonicPlate)6, 2, (TectonicPlate)0, PlateBoundaryTables.n),
			new PlatePolygon((TectonicPlate)55, 3, (TectonicPlate)7, PlateBoundaryTables.u),
			new PlatePolygon((TectonicPlate)54, 3, (TectonicPlate)7, PlateBoundaryTables.s),
			new PlatePolygon((TectonicPlate)33, 3, (TectonicPlate)7, PlateBoundaryTables.t),
			new PlatePolygon((TectonicPlate)28, 3, (TectonicPlate)7, PlateBoundaryTables.v),
			new PlatePolygon((TectonicPlate)24, 3, (TectonicPlate)7, PlateBoundaryTables.q),
			new PlatePolygon((TectonicPlate)24, 3, (TectonicPlate)7, PlateBoundaryTables.r),
			new PlatePolygon((TectonicPlate)19, 3, (TectonicPlate)7, PlateBoundaryTables.al),
			new PlatePolygon((TectonicPlate)7, 2, (TectonicPlate)0, PlateBoundaryTables.dh),
			new PlatePolygon((TectonicPlate)7, 2, (TectonicPlate)0, PlateBoundaryTables.f),
			new PlatePolygon((TectonicPlate)41, 3, (TectonicPlate)13, PlateBoundaryTables.be),
			new PlatePolygon((TectonicPlate)13, 2, (TectonicPlate)0, PlateBoundaryTables.aa),
			new PlatePolygon((TectonicPlate)15, 2, (TectonicPlate)0, PlateBoundaryTables.ab),
			new PlatePolygon((TectonicPlate)53, 3, (TectonicPlate)18, PlateBoundaryTables.p),
			new PlatePolygon((TectonicPlate)51, 3, (TectonicPlate)18, PlateBoundaryTables.o),
			new PlatePolygon((TectonicPlate)39, 3, (TectonicPlate)18, PlateBoundaryTables.ag),
			new PlatePolygon((TectonicPlate)30, 3, (TectonicPlate)18, PlateBoundaryTables.au),
			new PlatePolygon((TectonicPlate)11, 3, (TectonicPlate)18, PlateBoundaryTables.ar),
			new PlatePolygon((TectonicPlate)9, 3, (TectonicPlate)18, PlateBoundaryTables.av),
			new PlatePolygon((TectonicPlate)4, 3, (TectonicPlate)18, PlateBoundaryTables.ap),
			new PlatePolygon((TectonicPlate)1, 3, (TectonicPlate)18, PlateBoundaryTables.ao),
			new PlatePolygon((TectonicPlate)18, 1, (TectonicPlate)0, PlateBoundaryTables.g),
			new PlatePolygon((TectonicPlate)21, 2, (TectonicPlate)0, PlateBoundaryTables.d),
			new PlatePolygon((TectonicPlate)22, 2, (TectonicPlate)0, PlateBoundaryTables.ad),
			new PlatePolygon((TectonicPlate)31, 2, (TectonicPlate)0, PlateBoundaryTables.j),
			new PlatePolygon((TectonicPlate)34, 1, (TectonicPlate)0, PlateBoundaryTables.h),
			new PlatePolygon((TectonicPlate)37, 1, (TectonicPlate)0, PlateBoundaryTables.dg),
			new PlatePolygon((TectonicPlate)38, 3, (TectonicPlate)34, PlateBoundaryTables.ac),
			new PlatePolygon((TectonicPlate)47, 3, (TectonicPlate)40, PlateBoundaryTables.x),
			new PlatePolygon((TectonicPlate)32, 3, (TectonicPlate)40, PlateBoundaryTables.z),
			new PlatePolygon((TectonicPlate)36, 3, (TectonicPlate)40, PlateBoundaryTables.y),
			new PlatePolygon((TectonicPlate)27, 3, (TectonicPlate)40, PlateBoundaryTables.aw),
			new PlatePolygon((TectonicPlate)23, 3, (TectonicPlate)40, PlateBoundaryTables.bb),
			new PlatePolygon((TectonicPlate)20, 3, (TectonicPlate)40, PlateBoundaryTables.bc),
			new PlatePolygon((TectonicPlate)17, 3, (TectonicPlate)40, PlateBoundaryTables.ba),
			new PlatePolygon((TectonicPlate)16, 3, (TectonicPlate)40, PlateBoundaryTables.ax),
			new PlatePolygon((TectonicPlate)14, 3, (TectonicPlate)40, PlateBoundaryTables.aj),
			new PlatePolygon((TectonicPlate)8, 3, (TectonicPlate)40, PlateBoundaryTables.ay),
			new PlatePolygon((TectonicPlate)8, 3, (TectonicPlate)40, PlateBoundaryTables.az),
			new PlatePolygon((TectonicPlate)10, 3, (TectonicPlate)40, PlateBoundaryTables.at),
			new PlatePolygon((TectonicPlate)40, 1, (TectonicPlate)0, PlateBoundaryTables.k),
			new PlatePolygon((TectonicPlate)40, 1, (TectonicPlate)0, PlateBoundaryTables.m),
			new PlatePolygon((TectonicPlate)40, 1, (TectonicPlate)0, PlateBoundaryTables.l),
			new PlatePolygon((TectonicPlate)29, 3, (TectonicPlate)42, PlateBoundaryTables.ak),
			new PlatePolygon((TectonicPlate)42, 2, (TectonicPlate)0, PlateBoundaryTables.ah),
			new PlatePolygon((TectonicPlate)43, 3, (TectonicPlate)15, PlateBoundaryTables.@as),
			new PlatePolygon((TectonicPlate)45, 2, (TectonicPlate)0, PlateBoundaryTables.am),
			new PlatePolygon((TectonicPlate)48, 3, (TectonicPlate)37, PlateBoundaryTables.c),
			new PlatePolygon((TectonicPlate)35, 3, (TectonicPlate)49, PlateBoundaryTables.af),
			new PlatePolygon((TectonicPlate)2, 3, (TectonicPlate)49, PlateBoundaryTables.ae),
			new PlatePolygon((TectonicPlate)49, 1, (TectonicPlate)0, PlateBoundaryTables.i),
			new PlatePolygon((TectonicPlate)50, 3, (TectonicPlate)40, PlateBoundaryTables.w),
			new PlatePolygon((TectonicPlate)56, 3, (TectonicPlate)18, PlateBoundaryTables.aq),
			new PlatePolygon((TectonicPlate)12, 3, (TectonicPlate)7, PlateBoundaryTables.bf),
			new PlatePolygon((TectonicPlate)25, 3, (TectonicPlate)37, PlateBoundaryTables.bg),
			new PlatePolygon((TectonicPlate)26, 3, (TectonicPlate)7, PlateBoundaryTables.bh),
			new PlatePolygon((TectonicPlate)52, 3, (TectonicPlate)49, PlateBoundaryTables.bi)
		};

		/// <summary>
		/// Orders candidates for Array.Sort. Containing entries come first, with higher Rank ahead
		/// among them: first Rank 3 and second Rank 1 give -2, so first leads. The rest follow by
		/// ascending Distance, and entries set to double.MaxValue tie with each other and end up
		/// last.
		/// </summary>
		internal static int ComparePlateInfo(TectonicsPlateInfo first, TectonicsPlateInfo second)
		{
			if (first.Inside && second.Inside)
			{
				return second.Rank - first.Rank;
			}
			if (first.Inside)
			{
				return -1;
			}
			if (second.Inside)
			{
				return 1;
			}
			if (first.Distance == second.Distance)
			{
				return 0;
			}
			if (!(first.Distance > second.Distance))
			{
				return -1;
			}
			return 1;
		}

		/// <summary>
		/// Equals the length of every TectonicsPlateList.Info array, since those arrays are sized
		/// from the same table.
		/// </summary>
		public static int GetPlateCount()
		{
			return PlatePolygons.Count;
		}

		/// <summary>
		/// Each call builds a fresh list, so results are not shared between calls; on return
		/// Info[0] holds the best candidate under ComparePlateInfo.
		/// </summary>
		public static TectonicsPlateList GetNeighbours(CoordWGS84 whereFor)
		{
			TectonicsPlateList tectonicsPlateList = new TectonicsPlateList();
			tectonicsPlateList.Count = PlatePolygons.Count;
			tectonicsPlateList.FindNeighbours(whereFor);
			return tectonicsPlateList;
		}

		/// <summary>
		/// index refers to PlatePolygons, not to a position in the sorted Info array. Use Info[i].Plate to
		/// convert, and note that an index outside PlatePolygons throws.
		/// </summary>
		public static TectonicPlate PlateFromIndex(int index)
		{
			return PlatePolygons[index].Plate;
		}
	}
	/// <summary>
	/// Result of one neighbour search: FindNeighbours fills and sorts Info in place, and
	/// GetNeighbours sets Count to the table size.
	/// </summary>
	public class TectonicsPlateList
	{
		private int count;

		/// <summary>
		/// Sized from PlatePolygons once, so the list always holds one slot per table entry whatever Count is
		/// set to.
		/// </summary>
		private readonly TectonicsPlateInfo[] info = new TectonicsPlateInfo[Tectonics.PlatePolygons.Count];

		public int Count
		{
			get
			{
				return count;
			}
			internal set
			{
				count = value;
			}
		}

		/// <summary>
		/// Returns the internal array itself, so a caller writing into its elements changes this
		/// list's contents.
		/// </summary>
		public TectonicsPlateInfo[] Info => info;

		/// <summary>
		/// Before sorting, slot i describes table entry i; once Array.Sort has run, Plate is the
		/// only link from a slot back to its table entry.
		/// </summary>
		internal void FindNeighbours(CoordWGS84 position)
		{
			int plateCount = Tectonics.PlatePolygons.Count;
			for (int index = 0; index < plateCount; index++)
			{
				// Every field of each slot is rewritten here, so earlier contents of the array
				// never carry into the result.
				Info[index].Rank = Tectonics.PlatePolygons[index].Priority;
				Info[index].Plate = index;
				// IsInBounds is tried first and IsInPoly only when it passes. A pass on IsInBounds
				// alone sets distance 0 but leaves Accurate false, so the entry sorts among the
				// nearest and gets an exact distance in the refinement loop.
				if (Tectonics.PlatePolygons[index].IsInBounds(position.Lat, position.Long))
				{
					if (Tectonics.PlatePolygons[index].IsInPoly(position.Lat, position.Long))
					{
						Info[index].Distance = 0.0;
						Info[index].Inside = true;
						Info[index].Accurate = true;
					}
					else
					{
						Info[index].Distance = 0.0;
						Info[index].Inside = false;
						Info[index].Accurate = false;
					}
				}
				else
				{
					// Outside the bounds only an estimate from the extents is taken; Accurate
					// stays false so the refinement loop can replace it if the entry reaches the
					// head of the sorted list.
					Info[index].Distance = Tectonics.PlatePolygons[Info[index].Plate].GetMinDistanceFromExtents(position);
					Info[index].Accurate = false;
					Info[index].Inside = false;
				}
			}
			// Marks up to two ancestors of each containing entry as containing too, which matches
			// the three rank levels in PlatePolygons. A result of 0 from Tectonics.IndexOfPlate is taken as "no parent".
			for (int index = 0; index < Tectonics.PlatePolygons.Count; index++)
			{
				if (Info[index].Inside)
				{
					int parent = Tectonics.IndexOfPlate(Tectonics.PlatePolygons[index].SecondaryPlate);
					if (parent != 0)
					{
						Info[parent].Inside = true;
						Info[parent].Distance = 0.0;
						Info[parent].Accurate = true;
						// The second lookup starts from the first ancestor's own table entry,
						// climbing exactly one more level and no further.
						parent = Tectonics.IndexOfPlate(Tectonics.PlatePolygons[parent].SecondaryPlate);
						if (parent != 0)
						{
							Info[parent].Inside = true;
							Info[parent].Distance = 0.0;
							Info[parent].Accurate = true;
						}
					}
				}
			}
			// Several PlatePolygons entries share one plate. Of each such pair, the one inside or nearer
			// keeps its distance and the other gets double.MaxValue, so it sorts behind every real
			// candidate.
			for (int current = 0; current < Tectonics.PlatePolygons.Count; current++)
			{
				for (int earlier = 0; earlier < current; earlier++)
				{
					// Info[earlier].Plate still equals earlier here because nothing has been
					// sorted yet. Example: if entries 12 and 13 share a plate, and 12 is not
					// inside at distance 4.0 while 13 is at 2.5, the test fails and entry 12 gets
					// double.MaxValue. A slot that is Inside still sorts by rank whatever its
					// distance becomes.
					if (Tectonics.PlatePolygons[Info[earlier].Plate].Plate == Tectonics.PlatePolygons[Info[current].Plate].Plate)
					{
						if (Info[earlier].Inside || Info[earlier].Distance < Info[current].Distance)
						{
							Info[current].Distance = double.MaxValue;
						}
						else
						{
							Info[earlier].Distance = double.MaxValue;
						}
					}
				}
			}
			bool refined;
			do
			{
				// Sorting changes distances' order, so each pass refines the first RefinedEntryCount entries
				// that are not yet accurate and sorts again. The loop ends once those leading
				// entries are all accurate; each pass marks what it refines, so it cannot repeat
				// forever. RefinedEntryCount must not exceed the table size.
				Array.Sort(Info, new Comparison<TectonicsPlateInfo>(Tectonics.ComparePlateInfo));
				// Starts each pass as unrefined so that a pass which finds every leading entry
				// already accurate ends the loop.
				refined = false;
				for (int index = 0; index < TectonicsConstants.RefinedEntryCount; index++)
				{
					if (!Info[index].Accurate)
					{
						refined = true;
						// The exact polygon distance can exceed the earlier estimate and move this
						// entry behind others, which is why the loop sorts again before checking
						// the head.
						Info[index].Distance = Tectonics.PlatePolygons[Info[index].Plate].GetMinDistanceFromPolygon(position);
						Info[index].Accurate = true;
					}
				}
			}
			while (refined);
		}
	}
}
