/*
 * Holds one typed value together with an optional name, code and index, and builds such items from
 * typed arguments or from text. _data, a type descriptor from DorraNo.Types, supplies Type, Size
 * and Count. The value itself sits in the one field that matches that type, and Value,
 * AsStringValue and Desc switch on Type to choose it. The static Create methods turn strings into
 * items, fall back to zero-like values for empty or invalid text, and signal failure by returning
 * null with Data.LastError set.
 */
using System;

namespace DorraNo
{
    using DorraNo.Types;

    public class DataItem
    {
        /// <summary>
        /// Each constructor replaces the descriptor and so fixes Type, Size and Count.
        /// DorraNo.Types is imported inside the namespace, so names such as String, Byte, Double
        /// and Decimal in this class resolve to those descriptor classes before the System types.
        /// </summary>
        private DataType _data = null;

        private string _name = null;
        private string _code = null;
        /// <summary>
        /// -1 means no index was given; constructors without an index parameter leave it at -1.
        /// </summary>
        private int _index = -1;

        /// <summary>
        /// Only the field matching Type is meaningful. The typed setters do not check Type, so
        /// setting IntValue on a BOOL item changes nothing that Value or AsStringValue return.
        /// </summary>
        private bool _bool = false;
        private byte _byte = 0;
        private char _char = ' ';
        private Int16 _short = 0;
        private Int32 _int = 0;
        private Int64 _long = 0;
        private float _float = 0.0f;
        private double _double = 0.0;
        private decimal _decimal = 0m;
        private string _string = null;
        private DataPack _dataPack = null;

        /// <summary>
        /// Builds an unnamed STRING item with a null value, through the string constructor.
        /// </summary>
        internal DataItem () : this ((string)null, null, null)
        {
        }

        /// <summary>
        /// Constructors come in pairs. The overload without an index differs only in leaving _index
        /// at -1, and both pass name and code through the same validation.
        /// </summary>
        public DataItem (bool value, string name = null, int index = -1, string code = null)
        {
            _data = new Bool ();
            _bool = value;
            _name = validateName (name);
            _index = index;
            _code = validateCode (code);
        }

        public DataItem (bool value, string name = null, string code = null)
        {
            _data = new Bool ();
            _bool = value;
            _name = validateName (name);
            _code = validateCode (code);
        }

        public DataItem (byte value, string name = null, int index = -1, string code = null)
        {
            _data = new Byte ();
            _byte = value;
            _name = validateName (name);
            _index = index;
            _code = validateCode (code);
        }

        public DataItem (byte value, string name = null, string code = null)
        {
            _data = new Byte ();
            _byte = value;
            _name = validateName (name);
            _code = validateCode (code);
        }

        public DataItem (char value, string name = null, int index = -1, string code = null)
        {
            _data = new Char ();
            _char = value;
            _name = validateName (name);
            _index = index;
            _code = validateCode (code);
        }

        public DataItem (char value, string name = null, string code = null)
        {
            _data = new Char ();
            _char = value;
            _name = validateName (name);
            _code = validateCode (code);
        }

        public DataItem (Int16 value, string name = null, int index = -1, string code = null)
        {
            _data = new Short ();
            _short = value;
            _name = validateName (name);
            _index = index;
            _code = validateCode (code);
        }

        public DataItem (Int16 value, string name = null, string code = null)
        {
            _data = new Short ();
            _short = value;
            _name = validateName (name);
            _code = validateCode (code);
        }

        public DataItem (Int32 value, string name = null, int index = -1, string code = null)
        {
            _data = new Int ();
            _int = value;
            _name = validateName (name);
            _index = index;
            _code = validateCode (code);
        }

        public DataItem (Int32 value, string name = null, string code = null)
        {
            _data = new Int ();
            _int = value;
            _name = validateName (name);
            _code = validateCode (code);
        }

        public DataItem (Int64 value, string name = null, int index = -1, string code = null)
        {
            _data = new Long ();
            _long = value;
            _name = validateName (name);
            _index = index;
            _code = validateCode (code);
        }

        public DataItem (Int64 value, string name = null, string code = null)
        {
            _data = new Long ();
            _long = value;
            _name = validateName (name);
            _code = validateCode (code);
        }

        public DataItem (float value, string name = null, int index = -1, string code = null)
        {
            _data = new Float ();
            _float = value;
            _name = validateName (name);
            _index = index;
            _code = validateCode (code);
        }

        public DataItem (float value, string name = null, string code = null)
        {
            _data = new Float ();
            _float = value;
            _name = validateName (name);
            _code = validateCode (code);
        }

        public DataItem (double value, string name = null, int index = -1, string code = null)
        {
            _data = new Double ();
            _double = value;
            _name = validateName (name);
            _index = index;
            _code = validateCode (code);
        }

        public DataItem (double value, string name = null, string code = null)
        {
            _data = new Double ();
            _double = value;
            _name = validateName (name);
            _code = validateCode (code);
        }

        public DataItem (decimal value, string name = null, int index = -1, string code = null)
        {
            _data = new Decimal ();
            _decimal = value;
            _name = validateName (name);
            _index = index;
            _code = validateCode (code);
        }

        public DataItem (decimal value, string name = null, string code = null)
        {
            _data = new Decimal ();
            _decimal = value;
            _name = validateName (name);
            _code = validateCode (code);
        }

        /// <summary>
        /// The descriptor is sized by character count, and null or empty text gives 0. For example,
        /// "abc" creates String(3).
        /// </summary>
        public DataItem (string value, string name = null, int index = -1, string code = null)
        {
            if (string.IsNullOrEmpty (value))
                _data = new String (0);
            else
                _data = new String (value.Length);
            _string = value;
            _name = validateName (name);
            _index = index;
            _code = validateCode (code);
        }

        public DataItem (string value, string name = null, string code = null)
        {
            if (string.IsNullOrEmpty (value))
                _data = new String (0);
            else
                _data = new String (value.Length);
            _string = value;
            _name = validateName (name);
            _code = validateCode (code);
        }

        /// <summary>
        /// With a null pack, the caller's count is kept as given. With a pack and count 0, the
        /// pack's ItemCount is used; otherwise the given count wins. Example: a three-item pack
        /// gives Datapack(value, 3) with count 0 and Datapack(value, 5) with count 5.
        /// </summary>
        public DataItem (
            DataPack value,
            string name = null,
            int count = 0,
            int index = -1,
            string code = null
        )
        {
            if (value == null)
                _data = new Datapack (0, count);
            else {
                if (count == 0)
                    count = value.ItemCount;
                _data = new Datapack (value, count);
            }
            _dataPack = value;
            _name = validateName (name);
            _index = index;
            _code = validateCode (code);
        }

        public DataItem (
            DataPack value,
            string name = null,
            int count = 0,
            string code = null
        )
        {
            if (value == null)
                _data = new Datapack (0, count);
            else {
                if (count == 0)
                    count = value.ItemCount;
                _data = new Datapack (value, count);
            }
            _dataPack = value;
            _name = validateName (name);
            _code = validateCode (code);
        }

        /// <summary>
        /// This overload takes no count. It always uses the pack's ItemCount, or 0 for a null pack.
        /// </summary>
        public DataItem (DataPack value, string name = null, string code = null)
        {
            if (value == null)
                _data = new Datapack (0, 0);
            else {
                _data = new Datapack (value, value.ItemCount);
            }
            _dataPack = value;
            _name = validateName (name);
            _code = validateCode (code);
        }
        
        /// <summary>
        /// Validation runs before the switch, so invalid text returns null with a message rather
        /// than a zero item, and the per-type creators only see text that passed. DATAPACK ignores
        /// value and yields an item wrapping a new empty pack. Any type without a case, STRING
        /// included, goes to CreateString. Exceptions thrown while converting are caught and become
        /// a null result with LastError set.
        /// </summary>
        public static DataItem CreateDataItem (
            DataType.TYPE type,
            string value,
            string name = null,
            int index = -1,
            string code = null
        )
        {
            try {

                if (!DataType.isValidValue(type, value)) {
                    Data.LastError = "Unable to create new Data Item: " +
                        value +
                        " does not appear to be a valid " +
                        type.ToString () +
                        " value";
                    return null;
                }

                switch (type) {
                case DataType.TYPE.BOOL: {
                        return CreateBool (value, name, index, code);
                    }
                case DataType.TYPE.BYTE: {
                        return CreateByte (value, name, index, code);
                    }
                case DataType.TYPE.CHAR: {
                        return CreateChar (value, name, index, code);
                    }
                case DataType.TYPE.SHORT: {
                        return CreateShort (value, name, index, code);
                    }
                case DataType.TYPE.INT: {
                        return CreateInt (value, name, index, code);
                    }
                case DataType.TYPE.LONG: {
                        return CreateLong (value, name, index, code);
                    }
                case DataType.TYPE.FLOAT: {
                        return CreateFloat (value, name, index, code);
                    }
                case DataType.TYPE.DOUBLE: {
                        return CreateDouble (value, name, index, code);
                    }
                case DataType.TYPE.DECIMAL: {
                        return CreateDecimal (value, name, index, code);
                    }
                case DataType.TYPE.DATAPACK: {
                        return CreateDatapack (
                            new DataPack(0),
                            name,
                            0,
                            index,
                            code
                        );
                    }
                default: {
                        return CreateString (value, name, index, code);
                    }
                }

            } catch (Exception e) {
                Data.LastError = "Exception " +
                    "creating new Data Item: " +
                    e.Message;
                return null;
            }
        }

        /// <summary>
        /// A string argument binds to these overloads rather than the object ones, because the
        /// identity conversion beats the conversion to object.
        /// </summary>
        public static DataItem CreateDataItem (
            DataType.TYPE type,
            string value,
            string name = null,
            string code = null
        )
        {
            return CreateDataItem (type, value, name, -1, code);
        }

        /// <summary>
        /// Only DATAPACK gets past validation to an item here. Every other type returns null with
        /// an unknown-type message, so scalar values are created through the string overloads. A
        /// failing cast of value to DataPack is caught like any other exception.
        /// </summary>
        public static DataItem CreateDataItem (
            DataType.TYPE type,
            object value,
            string name = null,
            int count = 0,
            int index = -1,
            string code = null
        )
        {
            try {
                if (!DataType.isValidValue(type, value)) {
                    Data.LastError = "Unable to create new Data Item: " +
                        value?.ToString () +
                        " does not appear to be a valid " +
                        type.ToString () +
                        " value";
                    return null;
                }

                // Name and code are validated here, and CreateDatapack validates them again.
                if (type == DataType.TYPE.DATAPACK) {
                    return CreateDatapack (
                        (DataPack)value,
                        validateName (name),
                        count,
                        index,
                        validateCode (code)
                    );
                }
                
                Data.LastError = "Unknown or invalid Data Type " +
                    "creating new Data Item: " +
                    type.ToString ();
                return null;
                
            } catch (Exception e) {
                Data.LastError = "Exception " +
                    "creating new Data Item: " +
                    e.Message;
                return null;
            }
        }

        public static DataItem CreateDataItem (
            DataType.TYPE type,
            object value,
            string name = null,
            int count = 0,
            string code = null
        )
        {
            return CreateDataItem (type, value, name, count, -1, code);
        }

        public static DataItem CreateDataItem (
            DataType.TYPE type,
            object value,
            string name = null,
            string code = null
        )
        {
            return CreateDataItem (type, value, name, 0, -1, code);
        }

        /// <summary>
        /// Empty or invalid text gives false rather than null, unlike CreateDataItem, which rejects
        /// invalid text.
        /// </summary>
        public static DataItem CreateBool (
            string value,
            string name = null,
            int index = -1,
            string code = null
        )
        {
            if (string.IsNullOrEmpty (value))
                return new DataItem (false, name, index, code);

            if (!DataType.isValidValue(DataType.TYPE.BOOL, value))
                return new DataItem (false, name, index, code);

            // Both comparisons are made on lower-cased text, so "True", "T" and "tRuE" all give
            // true.
            if (value.ToLower ().Equals ("t") || value.ToLower ().Equals ("true"))
                return new DataItem (true, name, index, code);

            // The digit check is exact, so "01" or " 1" gives false.
            if (value.Equals ("1"))
                return new DataItem (true, name, index, code);
            
            return new DataItem (false, name, index, code);
        }

        public static DataItem CreateBool (
            string value,
            string name = null,
            string code = null
        )
        {
            return CreateBool (value, name, -1, code);
        }

        /// <summary>
        /// Empty or invalid text gives 0. When this is called directly rather than through
        /// CreateDataItem, an exception from Convert reaches the caller, because only
        /// CreateDataItem catches.
        /// </summary>
        public static DataItem CreateByte (
            string value,
            string name = null,
            int index = -1,
            string code = null
        )
        {
            if (string.IsNullOrEmpty (value))
                return new DataItem ((byte)0, name, index, code);

            if (!DataType.isValidValue(DataType.TYPE.BYTE, value))
                return new DataItem ((byte)0, name, index, code);

            // Convert.ToByte reads the text with the current culture and throws OverflowException
            // for values outside 0 to 255, such as "300".
            return new DataItem (Convert.ToByte (value), name, index, code);
        }

        public static DataItem CreateByte (
            string value,
            string name = null,
            string code = null
        )
        {
            return CreateByte (value, name, -1, code);
        }
        
        /// <summary>
        /// Empty or invalid text gives a space, the same default as the field. Convert.ToChar
        /// accepts only text of exactly one character and throws otherwise.
        /// </summary>
        public static DataItem CreateChar (
            string value,
            string name = null,
            int index = -1,
            string code = null
        )
        {
            if (string.IsNullOrEmpty (value))
                return new DataItem (' ', name, index, code);

            if (!DataType.isValidValue(DataType.TYPE.CHAR, value))
                return new DataItem (' ', name, index, code);

            return new DataItem (Convert.ToChar (value), name, index, code);
        }

        public static DataItem CreateChar (
            string value,
            string name = null,
            string code = null
        )
        {
            return CreateChar (value, name, -1, code);
        }
        
        /// <summary>
        /// Follows the same pattern as CreateByte, within the Int16 range.
        /// </summary>
        public static DataItem CreateShort (
            string value,
            string name = null,
            int index = -1,
            string code = null
        )
        {
            if (string.IsNullOrEmpty (value))
                return new DataItem ((short)0, name, index, code);

            if (!DataType.isValidValue(DataType.TYPE.SHORT, value))
                return new DataItem ((short)0, name, index, code);

            return new DataItem (Convert.ToInt16 (value), name, index, code);
        }

        public static DataItem CreateShort (
            string value,
            string name = null,
            string code = null
        )
        {
            return CreateShort (value, name, -1, code);
        }
        
        public static DataItem CreateInt (
            string value,
            string name = null,
            int index = -1,
            string code = null
        )
        {
            if (string.IsNullOrEmpty (value))
                return new DataItem (0, name, index, code);

            if (!DataType.isValidValue(DataType.TYPE.INT, value))
                return new DataItem (0, name, index, code);

            return new DataItem (Convert.ToInt32 (value), name, index, code);
        }

        public static DataItem CreateInt (
            string value,
            string name = null,
            string code = null
        )
        {
            return CreateInt (value, name, -1, code);
        }

        public static DataItem CreateLong (
            string value,
            string name = null,
            int index = -1,
            string code = null
        )
        {
            if (string.IsNullOrEmpty (value))
                return new DataItem (0L, name, index, code);

            if (!DataType.isValidValue(DataType.TYPE.LONG, value))
                return new DataItem (0L, name, index, code);

            return new DataItem (Convert.ToInt64 (value), name, index, code);
        }

        public static DataItem CreateLong (
            string value,
            string name = null,
            string code = null
        )
        {
            return CreateLong (value, name, -1, code);
        }
        
        /// <summary>
        /// Convert.ToSingle parses with the current culture, so the decimal separator it accepts
        /// depends on the machine's settings; the same holds for CreateDouble and CreateDecimal.
        /// </summary>
        public static DataItem CreateFloat (
            string value,
            string name = null,
            int index = -1,
            string code = null
        )
        {
            if (string.IsNullOrEmpty (value))
                return new DataItem (0.0f, name, index, code);

            if (!DataType.isValidValue(DataType.TYPE.FLOAT, value))
                return new DataItem (0.0f, name, index, code);

            return new DataItem (Convert.ToSingle (value), name, index, code);
        }

        public static DataItem CreateFloat (
            string value,
            string name = null,
            string code = null
        )
        {
            return CreateFloat (value, name, -1, code);
        }
        
        public static DataItem CreateDouble (
            string value,
            string name = null,
            int index = -1,
            string code = null
        )
        {
            if (string.IsNullOrEmpty (value))
                return new DataItem (0.0, name, index, code);

            if (!DataType.isValidValue(DataType.TYPE.FLOAT, value))
                return new DataItem (0.0, name, index, code);

            return new DataItem (Convert.ToDouble(value), name, index, code);
        }

        public static DataItem CreateDouble (
            string value,
            string name = null,
            string code = null
        )
        {
            return CreateDouble (value, name, -1, code);
        }

        public static DataItem CreateDecimal (
            string value,
            string name = null,
            int index = -1,
            string code = null
        )
        {
            if (string.IsNullOrEmpty (value))
                return new DataItem (0m, name, index, code);

            if (!DataType.isValidValue(DataType.TYPE.FLOAT, value))
                return new DataItem (0m, name, index, code);

            return new DataItem (Convert.ToDecimal (value), name, index, code);
        }

        public static DataItem CreateDecimal (
            string value,
            string name = null,
            string code = null
        )
        {
            return CreateDecimal (value, name, -1, code);
        }
        
        /// <summary>
        /// No parsing or validation takes place: the text is stored as given, null included, and
        /// its length sizes the descriptor.
        /// </summary>
        public static DataItem CreateString (
            string value,
            string name = null,
            int index = -1,
            string code = null
        )
        {
            return new DataItem (value, name, index, code);
        }

        public static DataItem CreateString (
            string value,
            string name = null,
            string code = null
        )
        {
            return CreateString (value, name, -1, code);
        }

        /// <summary>
        /// Validating name and code again in the constructor changes nothing, because the
        /// replacement text contains none of the replaced sequences. A null pack keeps the given
        /// count, as in the constructor.
        /// </summary>
        public static DataItem CreateDatapack (
            DataPack value,
            string name = null,
            int count = 0,
            int index = -1,
            string code = null
        )
        {
            if (value == null)
                return new DataItem (null, validateName (name), count, index, validateCode (code));
            return new DataItem (value, validateName (name), count, index, validateCode (code));
        }

        public static DataItem CreateDatapack (
            DataPack value,
            string name = null,
            string code = null
        )
        {
            return CreateDatapack (value, name, 0, -1, code);
        }

        /// <summary>
        /// Type comes from the descriptor chosen at construction, not from whichever value field
        /// was set last.
        /// </summary>
        public DataType.TYPE Type {
            get {
                return _data.Type;
            }
        }

        public byte TypeValue {
            get {
                return (byte)Type;
            }
        }

        /// <summary>
        /// Size comes from the descriptor, so a STRING item reports the size fixed from its text at
        /// construction.
        /// </summary>
        public int Size {
            get {
                return _data.Size;
            }
        }

        /// <summary>
        /// A pack that holds items reports its live ItemCount; otherwise the descriptor's Count is
        /// returned. The setter writes only the descriptor, so a three-item pack set to 5 still
        /// reads 3.
        /// </summary>
        public int Count {
            get {
                if (_dataPack != null && _dataPack.ItemCount > 0)
                    return _dataPack.ItemCount;
                return _data.Count;
            }
            set {
                _data.Count = value;
            }
        }

        public int Index {
            get {
                return _index;
            }
            set {
                _index = value;
            }
        }

        /// <summary>
        /// Has no setter; the name is fixed at construction after validateName.
        /// </summary>
        public string Name {
            get {
                return _name;
            }
        }

        public string Code {
            get {
                return _code;
            }
            set {
                _code = value;
            }
        }

        public bool BoolValue {
            get {
                return _bool;
            }
            set {
                _bool = value;
            }
        }

        public byte ByteValue {
            get {
                return _byte;
            }
            set {
                _byte = value;
            }
        }

        public char CharValue {
            get {
                return _char;
            }
            set {
                _char = value;
            }
        }

        public Int16 ShortValue {
            get {
                return _short;
            }
            set {
                _short = value;
            }
        }

        public Int32 IntValue {
            get {
                return _int;
            }
            set {
                _int = value;
            }
        }
        
        public Int64 LongValue {
            get {
                return _long;
            }
            set {
                _long = value;
            }
        }

        public float FloatValue {
            get {
                return _float;
            }
            set {
                _float = value;
            }
        }
        
        public double DoubleValue {
            get {
                return _double;
            }
            set {
                _double = value;
            }
        }
        
        public decimal DecimalValue {
            get {
                return _decimal;
            }
            set {
                _decimal = value;
            }
        }

        /// <summary>
        /// Assigning text here does not resize the descriptor, so Size keeps the length taken at
        /// construction.
        /// </summary>
        public string StringValue {
            get {
                return _string;
            }
            set {
                _string = value;
            }
        }

        /// <summary>
        /// Setting the pack also copies its ItemCount into Count, keeping the descriptor in step
        /// with the pack.
        /// </summary>
        public DataPack DatapackValue {
            get {
                return _dataPack;
            }
            set {
                _dataPack = value;
                Count = _dataPack.ItemCount;
            }
        }

        /// <summary>
        /// Boxes the field selected by Type; an unlisted type returns the string field.
        /// </summary>
        public object Value {
            get {
                switch (Type) {
                case DataType.TYPE.BOOL: {
                        return _bool;
                    }
                case DataType.TYPE.BYTE: {
                        return _byte;
                    }
                case DataType.TYPE.CHAR: {
                        return _char;
                    }
                case DataType.TYPE.SHORT: {
                        return _short;
                    }
                case DataType.TYPE.INT: {
                        return _int;
                    }
                case DataType.TYPE.LONG: {
                        return _long;
                    }
                case DataType.TYPE.FLOAT: {
                        return _float;
                    }
                case DataType.TYPE.DOUBLE: {
                        return _double;
                    }
                case DataType.TYPE.DECIMAL: {
                        return _decimal;
                    }
                case DataType.TYPE.STRING: {
                        return _string;
                    }
                case DataType.TYPE.DATAPACK: {
                        return _dataPack;
                    }

                default: {
                        return _string;
                    }
                }
            }
        }
        
        /// <summary>
        /// Numbers use the default ToString, which follows the current culture. A null or empty
        /// pack gives a fixed placeholder text instead of the pack's own ToString.
        /// </summary>
        public string AsStringValue {
            get {
                switch (Type) {
                case DataType.TYPE.BOOL: {
                        return _bool.ToString ();
                    }
                case DataType.TYPE.BYTE: {
                        return _byte.ToString ();
                    }
                case DataType.TYPE.CHAR: {
                        return _char.ToString ();
                    }
                case DataType.TYPE.SHORT: {
                        return _short.ToString ();
                    }
                case DataType.TYPE.INT: {
                        return _int.ToString ();
                    }
                case DataType.TYPE.LONG: {
                        return _long.ToString ();
                    }
                case DataType.TYPE.FLOAT: {
                        return _float.ToString ();
                    }
                case DataType.TYPE.DOUBLE: {
                        return _double.ToString ();
                    }
                case DataType.TYPE.DECIMAL: {
                        return _decimal.ToString ();
                    }
                case DataType.TYPE.STRING: {
                        return _string;
                    }
                case DataType.TYPE.DATAPACK: {
                        if (_dataPack != null && _dataPack.ItemCount > 0)
                            return _dataPack.ToString ();
                        return "Empty or null DataPack";
                    }
                default: {
                        return _string;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the static Desc of the matching descriptor class; an unlisted type gives
        /// "Unknown".
        /// </summary>
        public string Desc
        {
            get {
                switch (Type) {
                case DataType.TYPE.BOOL: {
                        return Bool.Desc;
                    }
                case DataType.TYPE.BYTE: {
                        return Byte.Desc;
                    }
                case DataType.TYPE.CHAR: {
                        return Char.Desc;
                    }
                case DataType.TYPE.SHORT: {
                        return Short.Desc;
                    }
                case DataType.TYPE.INT: {
                        return Int.Desc;
                    }
                case DataType.TYPE.LONG: {
                        return Long.Desc;
                    }
                case DataType.TYPE.FLOAT: {
                        return Float.Desc;
                    }
                case DataType.TYPE.DOUBLE: {
                        return Double.Desc;
                    }
                case DataType.TYPE.DECIMAL: {
                        return Decimal.Desc;
                    }
                case DataType.TYPE.STRING: {
                        return String.Desc;
                    }
                case DataType.TYPE.DATAPACK: {
                        return Datapack.Desc;
                    }
                default: {
                        return "Unknown";
                    }
                }
            }
        }

        /// <summary>
        /// Null or empty names become null. The replacements turn "][" into "||", "}{" into ")("
        /// and "/" into "_", so none of these sequences appears in a stored name; for example,
        /// "a][b/c" becomes "a||b_c".
        /// </summary>
        private static string validateName (string name)
        {
            if (string.IsNullOrEmpty (name))
                return null;

            string str = name.Replace ("][", "||");
            str = str.Replace ("}{", ")(");
            return str.Replace ("/", "_");
        }

        /// <summary>
        /// Applies the same rules to codes as validateName applies to names, so codes never contain
        /// "][", "}{" or "/".
        /// </summary>
        private static string validateCode (string code)
        {
            if (string.IsNullOrEmpty (code))
                return null;

            string str = code.Replace ("][", "||");
            str = str.Replace ("}{", ")(");
            return str.Replace ("/", "_");
        }
    }

}
