/*
 * Wraps a native vector of search-parameter objects, reached through a handle, as a managed IList
 * so callers can index, enumerate, copy and edit it. Most operations pass the handle to a matching
 * NativeMethods entry point, then check PendingException and rethrow any error recorded on the
 * native side, so failures show up as managed exceptions right after the call. Elements read out
 * come back as non-owning ISearchParameterProxy wrappers over native memory, while GetRange and
 * Repeat return new owning vectors. Dispose, called directly or from the finalizer, deletes the
 * native vector only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

public class SearchParameterVector : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IList<ISearchParameterProxy>
 {
  /// <summary>
  /// Handle to the native vector; it becomes a zero handle after Dispose, and later calls then pass
  /// a zero pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, which the internal constructor allows, Dispose never deletes the native vector
  /// from here.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose will delete it.
  /// </summary>
  internal SearchParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null vector to a zero handle instead of throwing, so native calls can be given null.
  /// </summary>
  internal static HandleRef GetHandle(SearchParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the same Dispose, so an undisposed owning wrapper still releases its native vector.
  /// </summary>
  ~SearchParameterVector() {
    Dispose();
  }

  /// <summary>
  /// The owning flag is cleared before the delete and the handle is zeroed after it, so a second
  /// call from user code or the finalizer finds a zero handle and deletes nothing. Non-owning
  /// wrappers get a zeroed handle too.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        global::AutolockCalibrationBridge.NativeMethods.delete_SearchParameterVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }
	
    /// <summary>
    /// Chains to the parameterless constructor, so an owning native vector exists before elements
    /// are appended in the collection's order. The foreach casts each element, so an element of
    /// another type throws InvalidCastException partway through.
    /// </summary>
    public SearchParameterVector(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ISearchParameterProxy element in c) {
        this.Add(element);
      }
    }

	public bool IsFixedSize {
      get {
        return false;
      }
    }

    public bool IsReadOnly {
      get {
        return false;
      }
    }

    /// <summary>
    /// The getter reads through getRangeConstElement and the setter writes through setRangeElement.
    /// No managed bounds check is made here; any error the native call records is rethrown.
    /// </summary>
    public ISearchParameterProxy this[int index]  {
      get {
        return getRangeConstElement(index);
      }
      set {
        setRangeElement(index, value);
      }
    }

    public int Capacity {
    	get {
    		return (int)capacity();
    	}
    	// size() is unsigned, so the comparison is done in long. For example, -1 with 0 elements
    	// gives -1 < 0 and throws, so reserve never gets a negative value cast to uint.
    	set {
    		if (value < size())
    	  		throw new ArgumentOutOfRangeException("Capacity");
    		reserve((uint)value);
    	}
    }

    public int Count {
      get {
        // Casts the native unsigned size to int.
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(ISearchParameterProxy[] array)
    {
      // Copies all elements to array starting at 0, using the four-argument overload for
      // validation.
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(ISearchParameterProxy[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All arguments are checked before anything is copied, so a rejected call leaves array
    /// untouched. For example, index 2 and count 3 on a 4-element vector gives 2+3 = 5 &gt; 4 and
    /// throws ArgumentException. The same happens when arrayIndex+count exceeds array.Length.
    /// </summary>
    public void CopyTo(int index, ISearchParameterProxy[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      if (array.Rank > 1)
        throw new ArgumentException("Multi dimensional array.", "array");
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getRangeElement(index+i), arrayIndex+i);
    }

    System.Collections.Generic.IEnumerator<ISearchParameterProxy> System.Collections.Generic.IEnumerable<ISearchParameterProxy>.GetEnumerator() {
      return new SearchParameterVectorEnumerator(this);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new SearchParameterVectorEnumerator(this);
    }

	/// <summary>
	/// foreach binds to this strongly typed overload directly; the two explicit interface versions
	/// above return the same enumerator type.
	/// </summary>
	public SearchParameterVectorEnumerator GetEnumerator() {
      return new SearchParameterVectorEnumerator(this);
    }
    
    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class SearchParameterVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ISearchParameterProxy> {
        private SearchParameterVector collectionRef;
        private int currentIndex;
        /// <summary>
        /// Element cached by the last successful MoveNext. It is null before the first move and
        /// after a move that fails.
        /// </summary>
        private object currentObject;
        /// <summary>
        /// Count captured at construction; MoveNext compares against it to detect a vector that
        /// grew or shrank.
        /// </summary>
        private int currentSize;

        /// <summary>
        /// Starts before the first element (index -1) and takes a snapshot of the current Count.
        /// </summary>
        public SearchParameterVectorEnumerator(SearchParameterVector collection) {
            collectionRef = collection;
            currentIndex = -1;
            currentObject = null;
            currentSize = collectionRef.Count;
        }

        // Type-safe iterator Current
        public ISearchParameterProxy Current {
            // Checks run in order: not started, past the end, then a null cached element, which is
            // the state MoveNext leaves after returning false.
            get {
                if (currentIndex == -1)
                    throw new InvalidOperationException("Enumeration not started.");
                if (currentIndex > currentSize - 1)
                    throw new InvalidOperationException("Enumeration finished.");
                if (currentObject == null)
                    throw new InvalidOperationException("Collection modified.");
                return (ISearchParameterProxy)currentObject;
            }
        }

        // Type-unsafe IEnumerator.Current
        object IEnumerator.Current {
            get {
                return Current;
            }
        }

        public bool MoveNext() {
            int size = collectionRef.Count;
            // The move succeeds only while the next index is in range and the size still matches
            // the snapshot. For example, with a snapshot of 3 and the vector now at 4, the sizes
            // differ and it returns false.
            bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
            if (moveOkay) {
                currentIndex++;
                // Reads through the indexer, so each step makes a fresh native read of the element
                // at that position.
                currentObject = collectionRef[currentIndex];
            } else {
                currentObject = null;
            }
            return moveOkay;
        }

        /// <summary>
        /// The cursor is rewound before the size check, so it is reset even when the check throws.
        /// The snapshot is not refreshed, so after a resize MoveNext keeps returning false.
        /// </summary>
        public void Reset() {
            currentIndex = -1;
            currentObject = null;
            if (collectionRef.Count != currentSize) {
                throw new InvalidOperationException("Collection modified.");
            }
        }
        
      /// <summary>
      /// Only clears the cursor; it holds no native resource and leaves the vector untouched.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

    public void Clear() {
      global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_Clear(swigCPtr);
      // This check follows every native call below: if the native side recorded an error, it is
      // taken and thrown here.
      if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    }

    public void Add(ISearchParameterProxy x) {
      global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_Add(swigCPtr, ISearchParameterProxy.GetHandle(x));
      if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    }

    /// <summary>
    /// Raw unsigned size, used by Count and by the Capacity setter.
    /// </summary>
    private uint size() {
      uint ret = global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_size(swigCPtr);
      if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
      return ret;
    }

    private uint capacity() {
      uint ret = global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_capacity(swigCPtr);
      if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
      return ret;
    }

    private void reserve(uint n) {
      global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_reserve(swigCPtr, n);
      if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    }

  /// <summary>
  /// Creates an empty owning native vector. The pending-exception check runs after the chained
  /// constructor has already stored the pointer.
  /// </summary>
  public SearchParameterVector() : this(global::AutolockCalibrationBridge.NativeMethods.new_SearchParameterVector__SWIG_0(), true) {
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Builds a new owning native vector from other; a null other is passed as a zero handle.
  /// </summary>
  public SearchParameterVector(SearchParameterVector other) : this(global::AutolockCalibrationBridge.NativeMethods.new_SearchParameterVector__SWIG_1(SearchParameterVector.GetHandle(other)), true) {
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Passes capacity to the native constructor as a signed int; the result is an owning vector.
  /// </summary>
  public SearchParameterVector(int capacity) : this(global::AutolockCalibrationBridge.NativeMethods.new_SearchParameterVector__SWIG_2(capacity), true) {
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Wraps the element with ownership false, so disposing the wrapper never frees the element. A
  /// zero pointer becomes null.
  /// </summary>
  private ISearchParameterProxy getRangeElement(int index) {
    IntPtr cPtr = global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_getRangeElement(swigCPtr, index);
    ISearchParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterProxy(cPtr, false);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same as getRangeElement but goes through the const accessor. The indexer getter uses this
  /// method, while CopyTo uses getRangeElement.
  /// </summary>
  private ISearchParameterProxy getRangeConstElement(int index) {
    IntPtr cPtr = global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_getRangeConstElement(swigCPtr, index);
    ISearchParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterProxy(cPtr, false);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  private void setRangeElement(int index, ISearchParameterProxy val) {
    global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_setRangeElement(swigCPtr, index, ISearchParameterProxy.GetHandle(val));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public void AddRange(SearchParameterVector values) {
    // Appends the contents of values in one native call; a null values is passed as a zero handle.
    global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_AddRange(swigCPtr, SearchParameterVector.GetHandle(values));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public SearchParameterVector GetRange(int index, int count) {
    IntPtr cPtr = global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_GetRange(swigCPtr, index, count);
    // The result is marked as owning, so it frees its own native memory apart from this vector. A
    // zero pointer yields null.
    SearchParameterVector ret = (cPtr == IntPtr.Zero) ? null : new SearchParameterVector(cPtr, true);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public void Insert(int index, ISearchParameterProxy x) {
    global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_Insert(swigCPtr, index, ISearchParameterProxy.GetHandle(x));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public void InsertRange(int index, SearchParameterVector values) {
    // Inserts the contents of values at index in one native call.
    global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_InsertRange(swigCPtr, index, SearchParameterVector.GetHandle(values));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public void RemoveAt(int index) {
    global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_RemoveAt(swigCPtr, index);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public void RemoveRange(int index, int count) {
    // Removes count elements from index natively; no managed range check is made first.
    global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_RemoveRange(swigCPtr, index, count);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public static SearchParameterVector Repeat(ISearchParameterProxy value, int count) {
    // Static: the whole vector is built on the native side, and the result is returned as an
    // owning wrapper, or null for a zero pointer.
    IntPtr cPtr = global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_Repeat(ISearchParameterProxy.GetHandle(value), count);
    SearchParameterVector ret = (cPtr == IntPtr.Zero) ? null : new SearchParameterVector(cPtr, true);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public void Reverse() {
    global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_Reverse__SWIG_0(swigCPtr);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public void Reverse(int index, int count) {
    // Reverses only count elements starting at index; the overload above reverses the whole
    // vector.
    global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public void SetRange(int index, SearchParameterVector values) {
    global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_SetRange(swigCPtr, index, SearchParameterVector.GetHandle(values));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public bool Contains(ISearchParameterProxy value) {
    // Matching for Contains, IndexOf, LastIndexOf and Remove is done natively from the handle
    // passed in, and the native result is returned as is.
    bool ret = global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_Contains(swigCPtr, ISearchParameterProxy.GetHandle(value));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public int IndexOf(ISearchParameterProxy value) {
    int ret = global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_IndexOf(swigCPtr, ISearchParameterProxy.GetHandle(value));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public int LastIndexOf(ISearchParameterProxy value) {
    int ret = global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_LastIndexOf(swigCPtr, ISearchParameterProxy.GetHandle(value));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public bool Remove(ISearchParameterProxy value) {
    bool ret = global::AutolockCalibrationBridge.NativeMethods.SearchParameterVector_Remove(swigCPtr, ISearchParameterProxy.GetHandle(value));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }
}
}
