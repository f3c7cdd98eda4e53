/*
 * Resizes one-, two- and three-dimensional arrays by allocating a new array with the requested
 * lengths and copying the elements whose indices fit in both the old and the new shape. The static
 * ReDimension overloads cover fifteen element types at each rank, and all of them follow one
 * pattern: allocate the result, clamp each dimension to the smaller of the old and new length,
 * then copy cell by cell in nested loops. The input array is read but never written, so callers
 * must keep the returned array. Cells beyond the old bounds keep the element type's default value,
 * and old cells beyond the new bounds are dropped. No state is kept between calls.
 */
namespace Selbera.Utilities
{
/// <summary>
/// The class has no fields or instance members. Callers use the static overloads, and the compiler
/// picks one from the array's element type and rank, so an int[,] passed with two lengths binds to
/// the two-dimensional int version.
/// </summary>
public class ArrayObject
{
//Redimension one dimension arrary of variable type
    static public sbyte[] ReDimension(sbyte[] OldArray, int arrNewLength)
    {
    // The index and the bound are longs, but both values come from int lengths, so the loop
    // comparison cannot overflow.
    long i;
    sbyte[] NewArray;
    long minVar;

       // copy the old array
        NewArray = new sbyte[arrNewLength];

        // This check runs after the new array is allocated. A negative arrNewLength makes that
        // allocation throw an OverflowException, and a null OldArray throws here on the Length
        // read.
        if (OldArray.Length < arrNewLength)
        {
            // Growing: copy every old element. Example: old length 2 and new length 4 give minVar
            // 2, so indices 2 and 3 of the result stay at 0.
            minVar = OldArray.Length;
        }
        else
        {
            // Shrinking or same size: copy only what fits. Example: old length 5 and new length 3
            // give minVar 3, so old indices 3 and 4 are dropped.
            minVar = arrNewLength;
        }

        // Copies indices 0 through minVar - 1 in order. With an empty old array or a new length of
        // 0, minVar is 0 and nothing is copied.
        for (i = 0; i < minVar; i++)
            NewArray[i] = OldArray[i];

        // The result is a new array even when the length is unchanged, so later writes to it do
        // not reach OldArray, and the caller must keep the returned reference.
        return NewArray;
    }

/// <summary>
/// Same steps as the sbyte overload, applied to bytes, with 0 as the padding value.
/// </summary>
static public byte[] ReDimension(byte[] OldArray, int arrNewLength)
{
long i;
byte[] NewArray;
long minVar;

   // copy the old array
    NewArray = new byte[arrNewLength];

    // Example: a 4-byte buffer grown to 6 keeps bytes 0 to 3 and gains two zero bytes. The same
    // buffer shrunk to 2 keeps bytes 0 and 1.
    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    // Element-by-element copy of the overlapping prefix; OldArray is only read here.
    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}

/// <summary>
/// Short version of the resize. Each element is assigned as is, so negative values keep their sign.
/// </summary>
static public short[] ReDimension(short[] OldArray, int arrNewLength)
{
long i;
short[] NewArray;
long minVar;

   // copy the old array
    NewArray = new short[arrNewLength];

    // When the lengths are equal the test is false and minVar takes arrNewLength, which is the
    // same number, so the full array is copied into the new one.
    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}

/// <summary>
/// Unsigned 16-bit variant; slots past the old length hold 0.
/// </summary>
static public ushort[] ReDimension(ushort[] OldArray, int arrNewLength)
{
long i;
ushort[] NewArray;
long minVar;

   // copy the old array
    NewArray = new ushort[arrNewLength];

    // Example: old length 3 and new length 3 copy all three values, while a new length of 0 gives
    // an empty result and copies nothing.
    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}

/// <summary>
/// Example: {7, 8, 9} with arrNewLength 5 returns {7, 8, 9, 0, 0}, and with arrNewLength 1 returns
/// {7}.
/// </summary>
static public int[] ReDimension(int[] OldArray, int arrNewLength)
{
long i;
int[] NewArray;
long minVar;

   // copy the old array
    NewArray = new int[arrNewLength];

    // OldArray.Length and arrNewLength are both int, so minVar is at most int.MaxValue even though
    // it is declared long.
    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}

/// <summary>
/// Unsigned int variant. Values copy bit for bit because the source and the target share the
/// element type.
/// </summary>
static public uint[] ReDimension(uint[] OldArray, int arrNewLength)
{
long i;
uint[] NewArray;
long minVar;

   // copy the old array
    NewArray = new uint[arrNewLength];

    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    // The loop runs only up to the smaller length, so neither the read from OldArray nor the write
    // to NewArray can go out of range.
    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}

/// <summary>
/// Long element variant. The counter i is also a long, but it serves only as an index.
/// </summary>
static public long[] ReDimension(long[] OldArray, int arrNewLength)
{
long i;
long[] NewArray;
long minVar;

   // copy the old array
    NewArray = new long[arrNewLength];

    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}

/// <summary>
/// Unsigned long variant with 0 padding. Values above long.MaxValue copy unchanged because no
/// conversion takes place.
/// </summary>
static public ulong[] ReDimension(ulong[] OldArray, int arrNewLength)
{
long i;
ulong[] NewArray;
long minVar;

   // copy the old array
    NewArray = new ulong[arrNewLength];

    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}

/// <summary>
/// Char variant. Slots past the old length hold the default char, code 0, not a space.
/// </summary>
static public char[] ReDimension(char[] OldArray, int arrNewLength)
{
long i;
char[] NewArray;
long minVar;

   // copy the old array
    NewArray = new char[arrNewLength];

    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    // Copies characters one at a time; the result is still a char array, not a string.
    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}


/// <summary>
/// Float variant. NaN and infinities are copied as they are, and new slots hold 0.0f.
/// </summary>
static public float[] ReDimension(float[] OldArray, int arrNewLength)
{
long i;
float[] NewArray;
long minVar;

   // copy the old array
    NewArray = new float[arrNewLength];

    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}

/// <summary>
/// Double variant. Padding slots hold 0.0, which a reader cannot tell apart from a copied zero.
/// </summary>
static public double[] ReDimension(double[] OldArray, int arrNewLength)
{
long i;
double[] NewArray;
long minVar;

   // copy the old array
    NewArray = new double[arrNewLength];

    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}

/// <summary>
/// Bool variant. New slots hold false, so after growing, a false entry may be either a copied value
/// or padding.
/// </summary>
static public bool[] ReDimension(bool[] OldArray, int arrNewLength)
{
long i;
bool[] NewArray;
long minVar;

   // copy the old array
    NewArray = new bool[arrNewLength];

    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}

/// <summary>
/// Decimal variant with 0m padding. Copied values keep their scale because the assignment moves the
/// whole value.
/// </summary>
static public decimal[] ReDimension(decimal[] OldArray, int arrNewLength)
{
long i;
decimal[] NewArray;
long minVar;

   // copy the old array
    NewArray = new decimal[arrNewLength];

    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}

/// <summary>
/// String variant. New slots hold null rather than empty strings, so callers reading grown entries
/// must handle null.
/// </summary>
static public string[] ReDimension(string[] OldArray, int arrNewLength)
{
long i;
string[] NewArray;
long minVar;

   // copy the old array
    NewArray = new string[arrNewLength];

    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        minVar = arrNewLength;
    }

    // Copies references, not characters, so the old and new arrays point to the same string
    // instances.
    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}

/// <summary>
/// Object variant. The copy is shallow: a mutable object in the result is the same instance as in
/// OldArray, and changes made through one are seen through the other.
/// </summary>
static public object[] ReDimension(object[] OldArray, int arrNewLength)
{
long i;
object[] NewArray;
long minVar;

   // copy the old array
    NewArray = new object[arrNewLength];

    if (OldArray.Length < arrNewLength)
    {
        minVar = OldArray.Length;
    }
    else
    {
        // Shrinking does not clear anything, so dropped entries stay referenced by OldArray for as
        // long as the caller holds it.
        minVar = arrNewLength;
    }

    for (i = 0; i < minVar; i++)
        NewArray[i] = OldArray[i];

    return NewArray;
}
//Redimmention of two dimension arrays
static public sbyte[,] ReDimension(sbyte[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
// The indices are longs while the bounds come from int lengths, so the nested loop counters cannot
// overflow.
long i, j;
sbyte[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new sbyte[arr1stDimLength, arr2ndDimLength];
    // For a zero-based array, GetUpperBound(0) is the first dimension's length minus 1, so this
    // test is the same as old length < new length. Example: resizing old 3x4 to new 5x2, upper
    // bound 2 is below 4, so this branch sets minVar0 to 3 rows.
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        // If the old first dimension is empty, its upper bound is -1, and whichever branch runs,
        // minVar0 ends at 0, so no rows are copied.
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    // The second dimension is clamped separately from the first. In the 3x4 to 5x2 example, upper
    // bound 3 is not below 1, so minVar1 is 2 and old columns 2 and 3 are dropped.
    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    // Copies the overlapping block of minVar0 rows by minVar1 columns, which is 6 cells in the
    // example; rows 3 and 4 of the result stay 0.
    for (i = 0; i < minVar0; i++)
    {
        // Copying cell by cell keeps [i, j] at [i, j] when the row length changes. A flat copy of
        // the underlying storage would shift cells into the wrong rows.
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    // The new array has exactly the requested lengths, whatever OldArray's shape was.
    return NewArray;
}

/// <summary>
/// Two-dimensional byte variant, with the same clamping as the sbyte version.
/// </summary>
static public byte[,] ReDimension(byte[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
byte[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new byte[arr1stDimLength, arr2ndDimLength];
    // A negative new length fails at the allocation before this point. A length of 0 makes
    // arr1stDimLength - 1 equal -1, so the test is false and minVar0 ends at 0.
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    // Shrinking only the columns: old 2x5 to new 2x3 gives upper bound 4, which is not below 2, so
    // minVar1 is 3.
    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    // For old 2x5 to new 2x3, rows 0 and 1 each keep their first three values.
    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Two-dimensional short variant. The clamps for the two dimensions are independent, so one
/// dimension can grow while the other shrinks.
/// </summary>
static public short[,] ReDimension(short[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
short[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new short[arr1stDimLength, arr2ndDimLength];
    // Example: old 4x4 to new 2x6. Upper bound 3 is not below 1, so minVar0 is 2.
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    // In the same example, upper bound 3 is below 5, so minVar1 is 4 and columns 4 and 5 of the
    // result stay 0.
    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Two-dimensional ushort variant; padding cells hold 0.
/// </summary>
static public ushort[,] ReDimension(ushort[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
ushort[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new ushort[arr1stDimLength, arr2ndDimLength];
    // Equal first-dimension lengths fall to the else branch, which gives the same count as the old
    // length.
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    // Copies row by row: for each i, columns 0 to minVar1 - 1 are written before moving to the
    // next row.
    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Example for this int variant: {{1, 2}, {3, 4}} resized to 3x1 returns {{1}, {3}, {0}}.
/// </summary>
static public int[,] ReDimension(int[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
int[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new int[arr1stDimLength, arr2ndDimLength];
    // In that example, upper bound 1 is below 2, so both old rows are kept.
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    // Upper bound 1 is not below 0, so minVar1 is 1 and the second column is dropped.
    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Two-dimensional uint variant; results match the int version apart from the element type.
/// </summary>
static public uint[,] ReDimension(uint[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
uint[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new uint[arr1stDimLength, arr2ndDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    // GetUpperBound takes the dimension index, here 1 for columns. Passing an index of 2 or more
    // on a two-dimensional array throws.
    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Two-dimensional long variant. The counters i and j share the long type with the elements but are
/// only indices.
/// </summary>
static public long[,] ReDimension(long[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
long[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new long[arr1stDimLength, arr2ndDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    // The total number of cells copied is minVar0 * minVar1; if either factor is 0, the outer or
    // inner loop does nothing.
    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Two-dimensional ulong variant with 0 padding.
/// </summary>
static public ulong[,] ReDimension(ulong[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
ulong[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new ulong[arr1stDimLength, arr2ndDimLength];
    // The + 1 converts the highest index into a count: an old first dimension of length 4 has
    // upper bound 3, which gives minVar0 4 when growing.
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Two-dimensional char variant; new cells hold the default char, code 0.
/// </summary>
static public char[,] ReDimension(char[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
char[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new char[arr1stDimLength, arr2ndDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    // Rows past minVar0 and columns past minVar1 in the result are left at the default.
    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Two-dimensional float variant; values, including NaN, are copied without conversion.
/// </summary>
static public float[,] ReDimension(float[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
float[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new float[arr1stDimLength, arr2ndDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Two-dimensional double variant with 0.0 padding.
/// </summary>
static public double[,] ReDimension(double[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
double[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new double[arr1stDimLength, arr2ndDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    // The column count is clamped against the old second dimension alone, so a new row length
    // longer than the old one leaves the tail of each kept row at 0.0.
    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Two-dimensional bool variant; padding cells read as false.
/// </summary>
static public bool[,] ReDimension(bool[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
bool[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new bool[arr1stDimLength, arr2ndDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Two-dimensional decimal variant with 0m padding.
/// </summary>
static public decimal[,] ReDimension(decimal[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
decimal[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new decimal[arr1stDimLength, arr2ndDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Two-dimensional string variant. New cells are null, and kept cells share their string instances
/// with OldArray.
/// </summary>
static public string[,] ReDimension(string[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
string[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new string[arr1stDimLength, arr2ndDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    for (i = 0; i < minVar0; i++)
    {
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}

/// <summary>
/// Two-dimensional object variant. The copy is shallow, so the result and OldArray reference the
/// same objects in the overlapping block.
/// </summary>
static public object[,] ReDimension(object[,] OldArray, int arr1stDimLength, int arr2ndDimLength)
{
long i, j;
object[,] NewArray;
long minVar0, minVar1;

   // copy the old array 
    NewArray = new object[arr1stDimLength, arr2ndDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    for (i = 0; i < minVar0; i++)
    {
        // Only the reference in each cell is assigned; the objects themselves are not cloned.
        for (j = 0; j < minVar1; j++)
            NewArray[i, j] = OldArray[i, j];
    }

    return NewArray;
}
//Redimension for 3 dimension array
static public sbyte[,,] ReDimension(sbyte[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
// Three counters, one per dimension; k walks the third dimension in the outer loop.
long i, j, k;
sbyte[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new sbyte[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    // The first dimension is clamped as in the two-dimensional overloads: an upper bound below the
    // new length minus 1 means the old dimension is shorter.
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    // Third-dimension clamp. Example: old 2x3x4 to new 2x2x6. Upper bound 3 is below 5, so minVar2
    // is 4, while the first two dimensions give minVar0 2 and minVar1 2.
    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    // Each cell of the overlap is written once, so the k-outer order does not affect the result.
    // The example copies 2 * 2 * 4 = 16 cells, and planes 4 and 5 stay 0.
    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    // If any clamped count is zero, the result is left entirely at default values.
    return NewArray;
}

/// <summary>
/// Three-dimensional byte variant, with the same three clamps and loop order as the sbyte one.
/// </summary>
static public byte[,,] ReDimension(byte[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
byte[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new byte[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    // Example: old 1x1x1 to new 2x2x2. Every upper bound is 0, which is below 1, so one cell is
    // copied and the other seven are 0.
    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Three-dimensional short variant with 0 padding.
/// </summary>
static public short[,,] ReDimension(short[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
short[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new short[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    // The cell-by-cell loop keeps [i, j, k] at [i, j, k] even when the inner lengths change, which
    // a flat copy of the storage would not.
    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Three-dimensional ushort variant with 0 padding.
/// </summary>
static public ushort[,,] ReDimension(ushort[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
ushort[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new ushort[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    // A third dimension of length 0 in OldArray gives upper bound -1, so minVar2 is 0 and the
    // outer loop copies nothing.
    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Example for this int variant: old 3x3x3 to new 1x1x1 keeps only [0, 0, 0], since each upper
/// bound 2 is not below 0.
/// </summary>
static public int[,,] ReDimension(int[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
int[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new int[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    // The loop bounds are the per-dimension minima, so every index read from OldArray and written
    // to NewArray is in range for both arrays.
    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Three-dimensional uint variant; values copy without conversion.
/// </summary>
static public uint[,,] ReDimension(uint[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
uint[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new uint[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Three-dimensional long variant. The number of cells copied is minVar0 * minVar1 * minVar2.
/// </summary>
static public long[,,] ReDimension(long[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
long[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new long[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Three-dimensional ulong variant with 0 padding.
/// </summary>
static public ulong[,,] ReDimension(ulong[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
ulong[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new ulong[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Three-dimensional char variant; new cells hold the default char, code 0.
/// </summary>
static public char[,,] ReDimension(char[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
char[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new char[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Three-dimensional float variant; values, including NaN, copy without conversion.
/// </summary>
static public float[,,] ReDimension(float[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
float[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new float[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Three-dimensional double variant with 0.0 padding.
/// </summary>
static public double[,,] ReDimension(double[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
double[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new double[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    // Growing only the third dimension, say from 2x2x3 to 2x2x5, copies all 12 cells and leaves
    // planes 3 and 4 at 0.0.
    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Three-dimensional bool variant; padding cells read as false.
/// </summary>
static public bool[,,] ReDimension(bool[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
bool[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new bool[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Three-dimensional decimal variant with 0m padding.
/// </summary>
static public decimal[,,] ReDimension(decimal[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
decimal[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new decimal[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Three-dimensional string variant. New cells are null, and kept cells share their string
/// instances with OldArray.
/// </summary>
static public string[,,] ReDimension(string[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
string[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new string[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    return NewArray;
}

/// <summary>
/// Three-dimensional object variant. References are copied, so objects in the overlapping block are
/// shared with OldArray.
/// </summary>
static public object[,,] ReDimension(object[,,] OldArray, int arr1stDimLength, int arr2ndDimLength, int arr3rdDimLength)
{
long i, j, k;
object[,,] NewArray;
long minVar0, minVar1, minVar2;

   // copy the old array 
    NewArray = new object[arr1stDimLength, arr2ndDimLength, arr3rdDimLength];
    if (OldArray.GetUpperBound(0) < arr1stDimLength - 1)
    {
        minVar0 = OldArray.GetUpperBound(0) + 1;
    }
    else
    {
        minVar0 = arr1stDimLength;
    }

    if (OldArray.GetUpperBound(1) < arr2ndDimLength - 1)
    {
        minVar1 = OldArray.GetUpperBound(1) + 1;
    }
    else
    {
        minVar1 = arr2ndDimLength;
    }

    if (OldArray.GetUpperBound(2) < arr3rdDimLength - 1)
    {
        minVar2 = OldArray.GetUpperBound(2) + 1;
    }
    else
    {
        minVar2 = arr3rdDimLength;
    }

    for (k = 0; k < minVar2; k++)
    {
        for (i = 0; i < minVar0; i++)
        {
            for (j = 0; j < minVar1; j++)
                NewArray[i, j, k] = OldArray[i, j, k];
        }
    }

    // Nothing in OldArray is cleared when shrinking, so dropped objects remain reachable through
    // it.
    return NewArray;
}
}
}
