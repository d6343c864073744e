/*
 * Describes the kinds of value a data item may hold. It has the TYPE tag, text and object checks
 * for whether a value fits a tag, a lookup from descriptor text back to a tag, and one small
 * subclass per tag under Types that reports its tag, size and descriptor. getDataType compares its
 * input against each subclass's static Desc, so those strings and the enum must stay in step.
 * Sizes are fixed for the numeric kinds, while String and Datapack take theirs from the
 * constructor, and Datapack alone keeps a settable Count.
 */
namespace DorraNo
{
    using DorraNo.Types;

    public abstract class DataType
    {
        /// <summary>
        /// Backed by byte, so each tag fits in one byte. Members take values in declaration order,
        /// from BOOL = 0 to UNKNOWN = 11, so inserting or reordering members changes the number
        /// every tag maps to.
        /// </summary>
        public enum TYPE : byte
        {
            BOOL,
            BYTE,
            CHAR,
            SHORT, 
            INT,
            LONG,
            FLOAT,
            DOUBLE,
            DECIMAL,
            STRING,
            DATAPACK,
            UNKNOWN
        };

        /// <summary>
        /// The count passed with a nested pack; NORMAL (0) means the pack's own item count.
        /// </summary>
        public enum DATA_TYPE_ENCODING { NORMAL }

        /// <summary>
        /// Numeric tags use the matching TryParse, which returns false for null and parses with the
        /// current culture, so "1.5" can fail where the decimal separator is a comma. CHAR passes
        /// only a one-character string, STRING passes anything including null, and a tag with no
        /// branch, such as UNKNOWN, fails.
        /// </summary>
        public static bool isValidValue(TYPE type, string value)
        { 
            if (type == TYPE.BOOL)
            {
                // true/false and t/f pass in any letter case because each is lowered first, but
                // "1" and "0" must match exactly; for example "T" passes and " true" with a
                // leading space fails.
                if (string.IsNullOrEmpty(value))
                    return false;
                else if (value.ToLower().Equals("true") || value.ToLower().Equals("false"))
                    return true;
                else if (value.ToLower().Equals("t") || value.ToLower().Equals("f"))
                    return true;
                else if (value.Equals("1") || value.Equals("0"))
                    return true;
                else
                    return false;
            }
            else if (type == TYPE.BYTE)
            {
                byte b;
                return byte.TryParse(value, out b);
            }
            else if (type == TYPE.CHAR)
            {
                char c;
                return char.TryParse(value, out c);
            }
            else if (type == TYPE.SHORT)
            {
                short s;
                return short.TryParse(value, out s);
            }
            else if (type == TYPE.INT)
            {
                int i;
                return int.TryParse(value, out i);
            }
            else if (type == TYPE.LONG)
            {
                long l;
                return long.TryParse(value, out l);
            }
            else if (type == TYPE.FLOAT)
            {
                float f;
                return float.TryParse(value, out f);
            }
            else if (type == TYPE.DOUBLE)
            {
                double d;
                return double.TryParse(value, out d);
            }
            else if (type == TYPE.DECIMAL)
            {
                decimal dec;
                return decimal.TryParse(value, out dec);
            }
            else if (type == TYPE.STRING)
            {
                // the value cannot be converted to a string as it already is so return true
                return true;
            }
            else if (type == TYPE.DATAPACK)
            {
                // the value is an encoded form of the datapack created by the DataItem class.
                return value != null;
            }
            else
                return false;
        }

        /// <summary>
        /// Only DATAPACK can pass here; every other tag returns false even for a value of the right
        /// kind. The runtime type's full name is compared exactly, so a class derived from one of
        /// the four listed types does not pass.
        /// </summary>
        public static bool isValidValue(TYPE type, object value)
        {
            if (value == null)
                return false;

            // don't currently allow other types of Data Type can be passed in an obect
            if (type == TYPE.DATAPACK)
            {
                // the value is an encoded form of the datapack created by the DataItem class.
                if (value.GetType().FullName.Equals("DorraNo.DataPack"))
                    return true;
                if (value.GetType().FullName.Equals("DorraNo.DataShare"))
                    return true;
                if (value.GetType().FullName.Equals("DorraNo.DataStore"))
                    return true;
                if (value.GetType().FullName.Equals("DorraNo.ElbeRexData"))
                    return true;
            }
            
            return false;
        }

        /// <summary>
        /// Each comparison is a case-sensitive exact match against a Desc. The INT descriptor is
        /// "Integer", so "Int" yields UNKNOWN. A null argument throws on the first Equals rather
        /// than returning UNKNOWN.
        /// </summary>
        public static TYPE getDataType(string type)
        {
            if (type.Equals(Bool.Desc))
                return TYPE.BOOL;
            else if (type.Equals(Byte.Desc))
                return TYPE.BYTE;
            else if (type.Equals(Char.Desc))
                return TYPE.CHAR;
            else if (type.Equals(Short.Desc))
                return TYPE.SHORT;
            else if (type.Equals(Int.Desc))
                return TYPE.INT;
            else if (type.Equals(Long.Desc))
                return TYPE.LONG;
            else if (type.Equals(Float.Desc))
                return TYPE.FLOAT;
            else if (type.Equals(Double.Desc))
                return TYPE.DOUBLE;
            else if (type.Equals(Decimal.Desc))
                return TYPE.DECIMAL;
            else if (type.Equals(String.Desc))
                return TYPE.STRING;
            else if (type.Equals(Datapack.Desc))
                return TYPE.DATAPACK;
            else 
                return TYPE.UNKNOWN;
        }

        /// <summary>
        /// The numeric subclasses match the byte widths of the corresponding .NET types (Char 2,
        /// Decimal 16). String and Datapack return the value they were built with.
        /// </summary>
        public abstract int Size { get; }
        public abstract TYPE Type { get; }
        /// <summary>
        /// The getter gives 1 for every scalar tag, and the setter discards its value, so only
        /// Datapack, which overrides this, stores a count.
        /// </summary>
        public virtual int Count { get => 1; set { } }
    }


namespace Types
{
    // now derive all the classes from DataType to create a class 
    public class Bool : DataType
    {
        public Bool()
        {

        }

        public override TYPE Type => TYPE.BOOL;
        public override int Size { get => 1; }
        public static string Desc { get => "Bool"; }
    }

    public class Byte : DataType
    {
        public Byte()
        {

        }

        public override TYPE Type => TYPE.BYTE;
        public override int Size { get => 1; }
        public static string Desc { get => "Byte"; }
    }

    public class Char : DataType
    {
        public Char()
        {

        }

        public override TYPE Type => TYPE.CHAR;
        public override int Size { get => 2; }
        public static string Desc { get => "Char"; }
    }

    public class Short : DataType
    {
        public Short()
        {

        }
        public override TYPE Type => TYPE.SHORT;
        public override int Size { get => 2; }
        public static string Desc { get => "Short"; }
    }

    public class Int : DataType
    {
        public Int()
        {

        }
        public override TYPE Type => TYPE.INT;
        public override int Size { get => 4; }
        public static string Desc { get => "Integer"; }
    }

    public class Long : DataType
    {
        public Long()
        {

        }
        public override TYPE Type => TYPE.LONG;
        public override int Size { get => 8; }
        public static string Desc { get => "Long"; }
    }

    public class Float : DataType
    {
        public Float()
        {

        }
        public override TYPE Type => TYPE.FLOAT;
        public override int Size { get => 4; }
        public static string Desc { get => "Float"; }
}

    public class Double : DataType
    {
        public Double()
        {

        }
        public override TYPE Type => TYPE.DOUBLE;
        public override int Size { get => 8; }
        public static string Desc { get => "Double"; }
    }

    public class Decimal : DataType
    {
        public Decimal()
        {

        }
        public override TYPE Type => TYPE.DECIMAL;
        public override int Size { get => 16; }
        public static string Desc { get => "Decimal"; }
    }

    public class String : DataType
    {
        private int _length = 0;

        public String(int length)
        {
            _length = length;
        }

        /// <summary>
        /// Reading Length throws on a null value. Size is the character count, so "abc" gives 3.
        /// </summary>
        public String(string value)
        {
            _length = value.Length;
        }

        public override TYPE Type => TYPE.STRING;
        public override int Size { get => _length; }
        public static string Desc { get => "String"; }
    }

    public class Datapack : DataType
    {
        private int _size = 0;
        private int _count = 0;

        public Datapack(int size, int count)
        {
            _size = size;
            _count = count;
        }

        /// <summary>
        /// A count of 0 (DATA_TYPE_ENCODING.NORMAL) is replaced by the pack's ItemCount. For
        /// example, a pack holding 3 items gives Count 3 when passed 0, while a passed 5 stays 5.
        /// With a null pack, Size stays 0 and Count keeps what was passed.
        /// </summary>
        public Datapack(DataPack dataPack, int count)
        {
            _count = count;
            if (dataPack != null)
            {
                if (_count == 0)
                    _count = dataPack.ItemCount;

                _size = dataPack.Size;
            }
        }

        public override TYPE Type => TYPE.DATAPACK;
        public override int Size { get => _size; }
        public override int Count { get => _count; set { _count = value; } }

        public static string Desc { get => "Datapack"; }
    }
}
}
