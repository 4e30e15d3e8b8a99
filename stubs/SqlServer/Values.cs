// Types, values, conversions and comparisons with SQL Server semantics for the SQL Server stand-in.
// Runtime values are plain .NET objects: null (SQL NULL), bool (bit), byte/short/int/long, decimal
// (decimal, numeric, money), double/float, string, DateTime (datetime, date, datetime2, smalldatetime),
// TimeSpan (time), byte[] and Guid. Every compiled expression also carries a static SqlType.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

/// <summary>
/// Models SQL Server value semantics over plain .NET objects. TK and SqlType describe static types
/// and choose result types by precedence, and the static class V compares, hashes, renders, parses
/// and converts runtime values. Convert is the entry point for casts: it fills in a missing or
/// variant source type from the value itself, then ConvertCore dispatches on the target kind and
/// calls the string renderers and date parsers. Compare first converts both operands to the type
/// that SqlType.Higher picks, then compares them. HashKey turns every integer type into a decimal
/// and every string into a collation key before grouping. The static DateFormatOrder is read by
/// string-to-date parsing and is part of that parse cache's key, so it must be set before any
/// conversion that depends on it.
/// </summary>
public enum TK
{
    Null, Bit, TinyInt, SmallInt, Int, BigInt, Decimal, Money, SmallMoney, Real, Float,
    Date, Time, DateTime, SmallDateTime, DateTime2, DateTimeOffset,
    Char, VarChar, NChar, NVarChar, Text, NText, Binary, VarBinary, Image, Guid, Xml, Variant
}

public sealed class SqlType
{
    public TK Kind;
    public int Length;     // characters for strings, bytes for binary; -1 = max
    public int Precision;
    public int Scale;
    public SqlType(TK k, int len = 0, int p = 0, int s = 0) { Kind = k; Length = len; Precision = p; Scale = s; }

    public static readonly SqlType Null = new(TK.Null), Bit = new(TK.Bit), TinyInt = new(TK.TinyInt), SmallInt = new(TK.SmallInt),
        Int = new(TK.Int), BigInt = new(TK.BigInt), Float = new(TK.Float), Real = new(TK.Real), Money = new(TK.Money, 0, 19, 4),
        DateTime = new(TK.DateTime), Date = new(TK.Date), Time = new(TK.Time, 0, 16, 7), DateTime2 = new(TK.DateTime2, 0, 27, 7),
        NVarCharMax = new(TK.NVarChar, -1), VarBinaryMax = new(TK.VarBinary, -1), Guid = new(TK.Guid), Variant = new(TK.Variant),
        Xml = new(TK.Xml, -1);
    public static SqlType NVarChar(int n) => new(TK.NVarChar, n);
    public static SqlType VarChar(int n) => new(TK.VarChar, n);
    public static SqlType Decimal(int p, int s) => new(TK.Decimal, 0, Math.Min(38, Math.Max(1, p)), Math.Max(0, Math.Min(s, 38)));

    public bool IsString => Kind is TK.Char or TK.VarChar or TK.NChar or TK.NVarChar or TK.Text or TK.NText;
    public bool IsUnicode => Kind is TK.NChar or TK.NVarChar or TK.NText;
    public bool IsNumeric => Kind is TK.Bit or TK.TinyInt or TK.SmallInt or TK.Int or TK.BigInt or TK.Decimal or TK.Money or TK.SmallMoney or TK.Real or TK.Float;
    public bool IsInteger => Kind is TK.Bit or TK.TinyInt or TK.SmallInt or TK.Int or TK.BigInt;
    public bool IsDateLike => Kind is TK.Date or TK.DateTime or TK.SmallDateTime or TK.DateTime2 or TK.DateTimeOffset or TK.Time;
    public bool IsBinary => Kind is TK.Binary or TK.VarBinary or TK.Image;

    public override string ToString()
    {
        string n = Kind.ToString().ToLowerInvariant();
        if (IsString || IsBinary) return n + "(" + (Length < 0 ? "max" : Length.ToString()) + ")";
        if (Kind == TK.Decimal) return $"decimal({Precision},{Scale})";
        return n;
    }

    public static int Prec(TK k) => k switch
    {
        TK.Variant => 40, TK.Xml => 39, TK.DateTimeOffset => 38, TK.DateTime2 => 37, TK.DateTime => 36, TK.SmallDateTime => 35,
        TK.Date => 34, TK.Time => 33, TK.Float => 32, TK.Real => 31, TK.Decimal => 30, TK.Money => 29, TK.SmallMoney => 28,
        TK.BigInt => 27, TK.Int => 26, TK.SmallInt => 25, TK.TinyInt => 24, TK.Bit => 23, TK.NText => 22, TK.Text => 21,
        TK.Image => 20, TK.Guid => 19, TK.NVarChar => 18, TK.NChar => 17, TK.VarChar => 16, TK.Char => 15,
        TK.VarBinary => 14, TK.Binary => 13, _ => 0
    };

    /// <summary>Result type of combining two types (CASE, UNION, COALESCE, comparison): higher precedence wins.</summary>
    public static SqlType Higher(SqlType a, SqlType b)
    {
        if (a.Kind == TK.Null) return b;
        if (b.Kind == TK.Null) return a;
        if (a.IsString && b.IsString)
        {
            bool uni = a.IsUnicode || b.IsUnicode;
            int len = (a.Length < 0 || b.Length < 0) ? -1 : Math.Max(a.Length, b.Length);
            return new SqlType(uni ? TK.NVarChar : TK.VarChar, len);
        }
        if (a.Kind == TK.Decimal && b.Kind == TK.Decimal)
        {
            int s = Math.Max(a.Scale, b.Scale);
            return Decimal(Math.Max(a.Precision - a.Scale, b.Precision - b.Scale) + s, s);
        }
        if (a.Kind == TK.Decimal && b.IsInteger) return Decimal(Math.Max(a.Precision - a.Scale, IntDigits(b.Kind)) + a.Scale, a.Scale);
        if (b.Kind == TK.Decimal && a.IsInteger) return Decimal(Math.Max(b.Precision - b.Scale, IntDigits(a.Kind)) + b.Scale, b.Scale);
        return Prec(a.Kind) >= Prec(b.Kind) ? a : b;
    }

    public static int IntDigits(TK k) => k switch { TK.BigInt => 19, TK.Int => 10, TK.SmallInt => 5, TK.TinyInt => 3, TK.Bit => 1, _ => 18 };

    public static SqlType AsDecimal(SqlType t) => t.Kind switch
    {
        TK.Decimal => t,
        TK.Money => Decimal(19, 4),
        TK.SmallMoney => Decimal(10, 4),
        _ when t.IsInteger => Decimal(IntDigits(t.Kind), 0),
        _ => Decimal(18, 0)
    };

    public static SqlType OfValue(object v) => v switch
    {
        null => Null,
        int => Int,
        long => BigInt,
        short => SmallInt,
        byte => TinyInt,
        bool => Bit,
        decimal d => Decimal(38, Math.Min(38, (int)((decimal.GetBits(d)[3] >> 16) & 0xFF))),
        double => Float,
        float => Real,
        string s => NVarChar(Math.Max(1, s.Length)),
        System.DateTime => DateTime,
        System.TimeSpan => Time,
        byte[] b => new SqlType(TK.VarBinary, Math.Max(1, b.Length)),
        System.Guid => Guid,
        _ => Variant
    };
}

public class SqlError : Exception
{
    public int Number; public int Class; public int State = 1;
    public bool AbortsBatch;
    public SqlError(int number, string msg, int cls = 16, bool abortsBatch = false) : base(msg) { Number = number; Class = cls; AbortsBatch = abortsBatch; }
}

public static class V
{
    public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly CompareInfo Cmp;
    const CompareOptions CmpOpt = CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;
    static readonly bool UseCulture;
    static V()
    {
        try { Cmp = CultureInfo.GetCultureInfo("th-TH").CompareInfo; UseCulture = Cmp.Compare("a", "B", CmpOpt) < 0; }
        catch { UseCulture = false; }
        if (Environment.GetEnvironmentVariable("SQLSTANDIN_ORDINAL_COLLATION") == "1") UseCulture = false;
    }

    public static readonly DateTime Base1900 = new(1900, 1, 1);
    public static readonly string[] MonthNames = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
    public static readonly string[] DayNames = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

    // ---------------- string collation (case-insensitive, trailing-space-insensitive) ----------------
    public static string RTrim(string s)
    {
        int n = s.Length;
        while (n > 0 && s[n - 1] == ' ') n--;
        return n == s.Length ? s : s.Substring(0, n);
    }

    static bool SimpleAscii(string s)
    {
        foreach (char c in s) if (c > 0x7e || c < 0x20 || char.IsLetter(c) || c == '_' || c == '\'') return false;
        return true;
    }

    public static int CompareStrings(string a, string b)
    {
        a = RTrim(a); b = RTrim(b);
        if (!UseCulture) return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        if (SimpleAscii(a) && SimpleAscii(b) && SameShape(a, b)) return string.CompareOrdinal(a, b);
        int r = Cmp.Compare(a, b, CmpOpt);
        if (r == 0 && !string.Equals(a, b, StringComparison.OrdinalIgnoreCase) && a.Length != b.Length) r = a.Length.CompareTo(b.Length);
        return r;
    }

    // digits/punctuation strings of the same "shape" (e.g. two times '08:00' and '17:30') order the same ordinally
    static bool SameShape(string a, string b)
    {
        int n = Math.Min(a.Length, b.Length);
        for (int i = 0; i < n; i++)
        {
            bool da = a[i] >= '0' && a[i] <= '9', db = b[i] >= '0' && b[i] <= '9';
            if (da != db) return false;
            if (!da && a[i] != b[i]) return false;
        }
        return true;
    }

    public static string CollationKey(string s)
    {
        s = RTrim(s);
        if (!UseCulture) return s.ToUpperInvariant();
        if (SimpleAscii(s)) return s;
        return System.Convert.ToBase64String(Cmp.GetSortKey(s, CmpOpt).KeyData);
    }

    /// <summary>Key for hashing (GROUP BY, DISTINCT, hash joins) consistent with Compare == 0.</summary>
    public static object HashKey(object v)
    {
        switch (v)
        {
            case null: return DBNull.Value;
            case string s: return CollationKey(s);
            case int i: return (decimal)i;
            case long l: return (decimal)l;
            case short sh: return (decimal)sh;
            case byte by: return (decimal)by;
            case bool b: return b ? 1m : 0m;
            case decimal d: return d;
            case double d: return (double.IsFinite(d) && Math.Abs(d) < 7.9e27) ? (object)(decimal)d : d;
            case float f: return HashKey((double)f);
            case byte[] bytes: return System.Convert.ToBase64String(bytes);
            default: return v;
        }
    }

    public sealed class KeyComparer : IEqualityComparer<object[]>
    {
        public static readonly KeyComparer I = new();
        public bool Equals(object[] x, object[] y)
        {
            if (x.Length != y.Length) return false;
            for (int i = 0; i < x.Length; i++) if (!Equals(x[i], y[i])) return false;
            return true;
        }
        public int GetHashCode(object[] o) { int h = 17; foreach (var x in o) h = h * 31 + (x?.GetHashCode() ?? 0); return h; }
    }

    // ---------------- comparisons ----------------
    /// <summary>Compare two non-null values, converting the lower-precedence one (SQL Server rules).</summary>
    public static int Compare(object a, object b, SqlType ta = null, SqlType tb = null)
    {
        if (a is string sa && b is string sb) return CompareStrings(sa, sb);
        if (a.GetType() == b.GetType())
        {
            switch (a)
            {
                case int x: return x.CompareTo((int)b);
                case long x: return x.CompareTo((long)b);
                case decimal x: return x.CompareTo((decimal)b);
                case double x: return x.CompareTo((double)b);
                case DateTime x: return x.CompareTo((DateTime)b);
                case TimeSpan x: return x.CompareTo((TimeSpan)b);
                case bool x: return x.CompareTo((bool)b);
                case Guid x: return x.CompareTo((Guid)b);
                case byte[] x: return CompareBytes(x, (byte[])b);
            }
        }
        ta ??= SqlType.OfValue(a); tb ??= SqlType.OfValue(b);
        if (ta.Kind == TK.Variant || ta.Kind == TK.Null) ta = SqlType.OfValue(a);
        if (tb.Kind == TK.Variant || tb.Kind == TK.Null) tb = SqlType.OfValue(b);
        var target = SqlType.Higher(ta, tb);
        if (target.IsString) return CompareStrings(ToStr(a, ta), ToStr(b, tb));
        object ca = Convert(a, ta, target), cb = Convert(b, tb, target);
        if (ca is string || cb is string) return CompareStrings(ToStr(ca, null), ToStr(cb, null));
        if (ca.GetType() != cb.GetType())
        {
            if (IsNum(ca) && IsNum(cb)) return ToDouble(ca).CompareTo(ToDouble(cb));
            if (ca is DateTime d1 && cb is TimeSpan t2) return d1.CompareTo(Base1900 + t2);
            if (ca is TimeSpan t1 && cb is DateTime d2) return (Base1900 + t1).CompareTo(d2);
        }
        return Compare(ca, cb, target, target);
    }

    static int CompareBytes(byte[] x, byte[] y)
    {
        int n = Math.Min(x.Length, y.Length);
        for (int i = 0; i < n; i++) if (x[i] != y[i]) return x[i].CompareTo(y[i]);
        return x.Length.CompareTo(y.Length);
    }

    /// <summary>Ordering for ORDER BY: NULLs first.</summary>
    public static int SortCompare(object a, object b)
    {
        if (a == null) return b == null ? 0 : -1;
        if (b == null) return 1;
        return Compare(a, b);
    }

    public static bool IsNum(object o) => o is int or long or short or byte or decimal or double or float or bool;
    public static bool IsTrue(object o) => o is bool b && b;

    public static double ToDouble(object o) => o switch
    {
        int i => i, long l => l, short s => s, byte b => b, decimal d => (double)d, double d => d, float f => f, bool b => b ? 1 : 0,
        DateTime dt => (dt - Base1900).TotalDays,
        string s => (double)Convert(s, SqlType.NVarCharMax, SqlType.Float),
        _ => throw new SqlError(245, "Conversion failed.")
    };

    public static decimal ToDecimal(object o) => o switch
    {
        int i => i, long l => l, short s => s, byte b => b, decimal d => d, double d => (decimal)d, float f => (decimal)f, bool b => b ? 1 : 0,
        DateTime dt => (decimal)(dt - Base1900).TotalDays,
        string s => (decimal)Convert(s, SqlType.NVarCharMax, SqlType.Decimal(38, 10)),
        _ => throw new SqlError(245, "Conversion failed.")
    };

    public static long ToLong(object o) => o switch
    {
        int i => i, long l => l, short s => s, byte b => b, bool b => b ? 1 : 0,
        decimal d => (long)decimal.Truncate(d), double d => (long)Math.Truncate(d), float f => (long)Math.Truncate(f),
        string s => (long)Convert(s, SqlType.NVarCharMax, SqlType.BigInt),
        DateTime dt => (long)Math.Floor((dt - Base1900).TotalDays + 0.5),
        _ => throw new SqlError(245, "Conversion failed.")
    };

    public static int ToInt(object o)
    {
        long l = ToLong(o);
        if (l > int.MaxValue || l < int.MinValue) throw new SqlError(8115, "Arithmetic overflow error converting expression to data type int.");
        return (int)l;
    }

    // ---------------- string rendering ----------------
    public static string TypeName(SqlType t) => t.Kind switch
    {
        TK.NVarChar => "nvarchar", TK.VarChar => "varchar", TK.NChar => "nchar", TK.Char => "char", TK.Int => "int", TK.BigInt => "bigint",
        TK.SmallInt => "smallint", TK.TinyInt => "tinyint", TK.Bit => "bit", TK.Decimal => "numeric", TK.Float => "float", TK.Real => "real",
        TK.DateTime => "datetime", TK.Date => "date", TK.Time => "time", TK.DateTime2 => "datetime2", TK.Money => "money",
        TK.VarBinary => "varbinary", TK.Guid => "uniqueidentifier", TK.NText => "ntext", TK.Text => "text", _ => t.Kind.ToString().ToLowerInvariant()
    };

    public static string ToStr(object v, SqlType t, int style = -1)
    {
        switch (v)
        {
            case null: return null;
            case string s: return s;
            case bool b: return b ? "1" : "0";
            case int or long or short or byte: return System.Convert.ToString(v, Inv);
            case decimal d:
                if (t != null && (t.Kind == TK.Money || t.Kind == TK.SmallMoney))
                    return style == 1 ? d.ToString("#,0.00", Inv) : style == 2 ? d.ToString("0.0000", Inv) : Math.Round(d, 2, MidpointRounding.AwayFromZero).ToString("0.00", Inv);
                if (t != null && t.Kind == TK.Decimal) return SetScale(d, t.Scale).ToString(Inv);
                return d.ToString(Inv);
            case double d: return FloatToString(d, style);
            case float f: return FloatToString(f, style);
            case DateTime dt: return DateToString(dt, t?.Kind ?? TK.DateTime, style);
            case TimeSpan ts: return style is 8 or 108 or 24 ? ts.ToString("hh\\:mm\\:ss", Inv) : ts.ToString("hh\\:mm\\:ss\\.fffffff", Inv);
            case byte[] bytes: return Encoding.Unicode.GetString(bytes);
            case Guid g: return g.ToString().ToUpperInvariant();
            default: return System.Convert.ToString(v, Inv);
        }
    }

    static string FloatToString(double d, int style)
    {
        if (style == 1) return d.ToString("0.0000000e+000", Inv);
        if (style == 2) return d.ToString("0.000000000000000e+000", Inv);
        if (style == 3) return d.ToString("R", Inv);
        if (d == 0) return "0";
        double ad = Math.Abs(d);
        if (ad >= 1e6 || ad < 1e-4)
        {
            string s = d.ToString("0.#####e+000", Inv);
            return s;
        }
        return d.ToString("G6", Inv);
    }

    public static string DateToString(DateTime dt, TK kind, int style)
    {
        string time12 = dt.ToString("h:mm", Inv).PadLeft(5) + (dt.Hour < 12 ? "AM" : "PM");
        if (style < 0 || style == 0 || style == 100)
        {
            if (kind == TK.Date) return dt.ToString("yyyy-MM-dd", Inv);
            if (kind == TK.DateTime2) return dt.ToString("yyyy-MM-dd HH:mm:ss.fffffff", Inv);
            if (style < 0 && kind == TK.Time) return dt.ToString("HH:mm:ss.fffffff", Inv);
            return MonthNames[dt.Month - 1].Substring(0, 3) + " " + dt.Day.ToString(Inv).PadLeft(2) + " " + dt.Year.ToString(Inv) + " " + time12;
        }
        switch (style)
        {
            case 1: return dt.ToString("MM/dd/yy", Inv);
            case 101: return dt.ToString("MM/dd/yyyy", Inv);
            case 2: return dt.ToString("yy.MM.dd", Inv);
            case 102: return dt.ToString("yyyy.MM.dd", Inv);
            case 3: return dt.ToString("dd/MM/yy", Inv);
            case 103: return dt.ToString("dd/MM/yyyy", Inv);
            case 4: return dt.ToString("dd.MM.yy", Inv);
            case 104: return dt.ToString("dd.MM.yyyy", Inv);
            case 5: return dt.ToString("dd-MM-yy", Inv);
            case 105: return dt.ToString("dd-MM-yyyy", Inv);
            case 6: return dt.ToString("dd ", Inv) + MonthNames[dt.Month - 1].Substring(0, 3) + dt.ToString(" yy", Inv);
            case 106: return dt.ToString("dd ", Inv) + MonthNames[dt.Month - 1].Substring(0, 3) + dt.ToString(" yyyy", Inv);
            case 7: return MonthNames[dt.Month - 1].Substring(0, 3) + dt.ToString(" dd, yy", Inv);
            case 107: return MonthNames[dt.Month - 1].Substring(0, 3) + dt.ToString(" dd, yyyy", Inv);
            case 8: case 108: case 24: return dt.ToString("HH:mm:ss", Inv);
            case 9: case 109: return MonthNames[dt.Month - 1].Substring(0, 3) + " " + dt.Day.ToString(Inv).PadLeft(2) + " " + dt.ToString("yyyy h:mm:ss:fff", Inv).Replace(" ", " ") + (dt.Hour < 12 ? "AM" : "PM");
            case 10: return dt.ToString("MM-dd-yy", Inv);
            case 110: return dt.ToString("MM-dd-yyyy", Inv);
            case 11: return dt.ToString("yy/MM/dd", Inv);
            case 111: return dt.ToString("yyyy/MM/dd", Inv);
            case 12: return dt.ToString("yyMMdd", Inv);
            case 112: return dt.ToString("yyyyMMdd", Inv);
            case 13: case 113: return dt.ToString("dd ", Inv) + MonthNames[dt.Month - 1].Substring(0, 3) + dt.ToString(" yyyy HH:mm:ss:fff", Inv);
            case 14: case 114: return dt.ToString("HH:mm:ss:fff", Inv);
            case 20: case 120: return dt.ToString("yyyy-MM-dd HH:mm:ss", Inv);
            case 21: case 121: case 25: return kind == TK.Date ? dt.ToString("yyyy-MM-dd", Inv) : dt.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
            case 22: return dt.ToString("MM/dd/yy h:mm:ss ", Inv) + (dt.Hour < 12 ? "AM" : "PM");
            case 23: return dt.ToString("yyyy-MM-dd", Inv);
            case 126: case 127: return kind == TK.Date ? dt.ToString("yyyy-MM-dd", Inv) : dt.Millisecond == 0 ? dt.ToString("yyyy-MM-ddTHH:mm:ss", Inv) : dt.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
            case 130: case 131: return dt.ToString("dd/MM/yyyy HH:mm:ss:fff", Inv);
            default: throw new SqlError(281, $"{style} is not a valid style number when converting from datetime to a character string.");
        }
    }

    // ---------------- parsing ----------------
    static readonly Regex RxDateTime = new(
        @"^\s*(?:(?<date>(?<y>\d{4})-(?<m>\d{1,2})-(?<d>\d{1,2})|(?<y>\d{4})(?<m>\d{2})(?<d>\d{2})|(?<y>\d{4})[/.](?<m>\d{1,2})[/.](?<d>\d{1,2})|(?<a>\d{1,2})[/.\-](?<b>\d{1,2})[/.\-](?<y>\d{2,4})|(?<mon>[A-Za-z]{3,9})\.?\s+(?<d>\d{1,2}),?\s+(?<y>\d{4})|(?<d>\d{1,2})\s+(?<mon>[A-Za-z]{3,9})\.?,?\s+(?<y>\d{4}))(?:[T\s]+|$))?" +
        @"(?:(?<h>\d{1,2})(?::(?<mi>\d{1,2})(?::(?<s>\d{1,2})(?:[.:](?<f>\d{1,9}))?)?)?\s*(?<ampm>[AaPp][Mm])?|(?<h>\d{1,2}):(?<mi>\d{1,2}))?\s*(?<tz>Z|[+-]\d{2}:\d{2})?\s*$",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    public static int DateFormatOrder = 0; // 0 = mdy

    public static bool TryParseDateTime(string s, out DateTime result, bool dmy = false, bool allowTimeOnly = true)
    {
        result = default;
        if (s == null) return false;
        string t = s.Trim();
        if (t.Length == 0) { result = Base1900; return true; }
        var m = RxDateTime.Match(t);
        if (!m.Success) return false;
        int y = 1900, mo = 1, d = 1;
        bool hasDate = m.Groups["date"].Success;
        if (!hasDate && !m.Groups["h"].Success) return false;
        if (!hasDate && m.Groups["h"].Success && !m.Groups["mi"].Success && !m.Groups["ampm"].Success) return false; // a bare number
        if (hasDate)
        {
            y = int.Parse(m.Groups["y"].Value, Inv);
            if (m.Groups["y"].Value.Length == 2) y += y < 50 ? 2000 : 1900;
            if (m.Groups["mon"].Success)
            {
                mo = MonthFromName(m.Groups["mon"].Value);
                if (mo == 0) return false;
                d = int.Parse(m.Groups["d"].Value, Inv);
            }
            else if (m.Groups["a"].Success)
            {
                int a = int.Parse(m.Groups["a"].Value, Inv), b = int.Parse(m.Groups["b"].Value, Inv);
                if (dmy) { d = a; mo = b; } else { mo = a; d = b; }
            }
            else { mo = int.Parse(m.Groups["m"].Value, Inv); d = int.Parse(m.Groups["d"].Value, Inv); }
        }
        int h = 0, mi = 0, sec = 0; long ticks = 0;
        if (m.Groups["h"].Success)
        {
            h = int.Parse(m.Groups["h"].Value, Inv);
            if (m.Groups["mi"].Success) mi = int.Parse(m.Groups["mi"].Value, Inv);
            if (m.Groups["s"].Success) sec = int.Parse(m.Groups["s"].Value, Inv);
            if (m.Groups["f"].Success)
            {
                string f = m.Groups["f"].Value;
                if (f.Length > 7) f = f.Substring(0, 7);
                ticks = long.Parse(f.PadRight(7, '0'), Inv);
            }
            if (m.Groups["ampm"].Success)
            {
                bool pm = char.ToUpperInvariant(m.Groups["ampm"].Value[0]) == 'P';
                if (pm && h < 12) h += 12;
                else if (!pm && h == 12) h = 0;
            }
        }
        // Any year from 1 to 9999 passes this check, and the datetime branch of ConvertCore adds
        // no range check of its own, so '1600-01-01' becomes a datetime here. SQL Server rejects
        // datetime values before 1753 with an out-of-range error.
        if (mo < 1 || mo > 12 || d < 1 || y < 1 || y > 9999 || d > DateTime.DaysInMonth(y, mo) || h > 23 || mi > 59 || sec > 59) return false;
        result = new DateTime(y, mo, d, h, mi, sec).AddTicks(ticks);
        return true;
    }

    public static int MonthFromName(string n)
    {
        n = n.ToLowerInvariant();
        for (int i = 0; i < 12; i++)
            if (MonthNames[i].ToLowerInvariant().StartsWith(n.Length >= 3 ? n : "???")) return i + 1;
        return 0;
    }

    static readonly System.Collections.Concurrent.ConcurrentDictionary<(string, int, int), DateTime> ParseCache = new();

    static DateTime ParseDateStyle(string s, int style, TK target, SqlType from)
    {
        var key = (s, style, DateFormatOrder);
        if (ParseCache.TryGetValue(key, out var hit)) return hit;
        var r = ParseDateStyle0(s, style, target, from);
        if (ParseCache.Count > 200000) ParseCache.Clear();
        ParseCache[key] = r;
        return r;
    }

    static DateTime ParseDateStyle0(string s, int style, TK target, SqlType from)
    {
        string t = s.Trim();
        DateTime r;
        bool ok;
        switch (style)
        {
            case 103: case 3: case 105: case 5: case 104: case 4: case 131: case 130:
                ok = TryParseDateTime(t, out r, dmy: true); break;
            case 111: case 11:
                ok = TryParseDateTime(t.Replace('/', '-'), out r); break;
            case 112: case 12:
                ok = TryParseDateTime(t, out r); break;
            default:
                ok = TryParseDateTime(t, out r, dmy: DateFormatOrder == 1); break;
        }
        if (!ok) throw new SqlError(241, "Conversion failed when converting date and/or time from character string.", 16, true);
        return r;
    }

    public static DateTime RoundDateTime(DateTime dt)
    {
        // SQL Server datetime has 1/300 second resolution
        long msTicks = dt.Ticks % TimeSpan.TicksPerSecond;
        double units = Math.Round(msTicks / (TimeSpan.TicksPerSecond / 300.0));
        return new DateTime(dt.Ticks - msTicks).AddTicks((long)Math.Round(units * TimeSpan.TicksPerSecond / 300.0 / TimeSpan.TicksPerMillisecond) * TimeSpan.TicksPerMillisecond);
    }

    public static decimal SetScale(decimal d, int scale)
    {
        // Scale is capped at 28, the most a .NET decimal can hold, so a decimal(38,30) value keeps
        // only 28 fractional digits here. SQL Server keeps scales up to 38.
        if (scale > 28) scale = 28;
        d = Math.Round(d, scale, MidpointRounding.AwayFromZero);
        return d + new decimal(0, 0, 0, false, (byte)scale); // adding a zero of scale s gives the result that scale
    }

    // ---------------- conversion ----------------
    static SqlError ConvFail(object v, SqlType from, SqlType to)
    {
        string fromName = from != null && from.Kind != TK.Null && from.Kind != TK.Variant ? TypeName(from) : (v is string ? "nvarchar" : TypeName(SqlType.OfValue(v)));
        if (to.Kind == TK.Decimal || to.Kind == TK.Money) return new SqlError(8114, $"Error converting data type {fromName} to {TypeName(to)}.", 16, true);
        if (to.Kind == TK.Float || to.Kind == TK.Real) return new SqlError(8114, $"Error converting data type {fromName} to float.", 16, true);
        if (to.IsDateLike) return new SqlError(241, "Conversion failed when converting date and/or time from character string.", 16, true);
        if (to.Kind == TK.Guid) return new SqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.", 16, true);
        string sv = v is string s ? s : ToStr(v, from);
        return new SqlError(245, $"Conversion failed when converting the {fromName} value '{sv}' to data type {TypeName(to)}.", 16, true);
    }

    public static object Convert(object v, SqlType from, SqlType to, int style = -1, bool tryMode = false)
    {
        if (v == null) return null;
        if (to.Kind == TK.Variant || to.Kind == TK.Null) return v;
        try { return ConvertCore(v, from ?? SqlType.OfValue(v), to, style); }
        catch (SqlError) when (tryMode) { return null; }
    }

    static object ConvertCore(object v, SqlType from, SqlType to, int style)
    {
        if (from.Kind == TK.Variant || from.Kind == TK.Null) from = SqlType.OfValue(v);
        switch (to.Kind)
        {
            case TK.Char: case TK.VarChar: case TK.NChar: case TK.NVarChar: case TK.Text: case TK.NText: case TK.Xml:
                {
                    string s;
                    if (v is string str) s = str;
                    else if (v is DateTime dt) s = DateToString(dt, from.Kind, style);
                    else if (v is TimeSpan ts) s = style is 8 or 108 or 24 ? ts.ToString("hh\\:mm\\:ss", Inv) : (from.Kind == TK.Time ? ts.ToString("hh\\:mm\\:ss\\.fffffff", Inv) : ts.ToString());
                    else if (v is byte[] bytes) s = to.IsUnicode ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
                    else
                    {
                        s = ToStr(v, from, style);
                        // A decimal too long for a char or varchar target also gives "*" here. SQL
                        // Server does that only for integer types and raises an arithmetic
                        // overflow for decimal and money; for nchar and nvarchar, both this code
                        // and SQL Server raise the overflow.
                        if (to.Length > 0 && s.Length > to.Length && (v is int || v is long || v is short || v is byte || v is decimal))
                        {
                            if (!to.IsUnicode) return "*";
                            throw new SqlError(8115, $"Arithmetic overflow error converting expression to data type {TypeName(to)}.");
                        }
                    }
                    if (to.Length > 0 && s.Length > to.Length) s = s.Substring(0, to.Length);
                    if ((to.Kind == TK.Char || to.Kind == TK.NChar) && to.Length > 0 && s.Length < to.Length) s = s.PadRight(to.Length);
                    return s;
                }
            case TK.Bit:
                switch (v)
                {
                    case bool b: return b;
                    case string s:
                        {
                            var t = s.Trim();
                            if (t.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                            if (t.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
                            if (t.Length == 0) return false;
                            if (decimal.TryParse(t, NumberStyles.Float, Inv, out var dd)) return dd != 0;
                            throw ConvFail(v, from, to);
                        }
                    default: return ToDouble(v) != 0;
                }
            case TK.TinyInt: case TK.SmallInt: case TK.Int: case TK.BigInt:
                {
                    long l;
                    switch (v)
                    {
                        case string s:
                            {
                                var t = s.Trim();
                                if (t.Length == 0) l = 0;
                                else if (!long.TryParse(t, NumberStyles.AllowLeadingSign, Inv, out l)) throw ConvFail(v, from, to);
                                break;
                            }
                        case decimal d: l = (long)decimal.Truncate(d); break;
                        case double d: if (double.IsNaN(d) || Math.Abs(d) > 9.2e18) throw Overflow(to); l = (long)Math.Truncate(d); break;
                        case float f: l = (long)Math.Truncate(f); break;
                        case DateTime dt: l = (long)Math.Floor((dt - Base1900).TotalDays + (dt.TimeOfDay.TotalHours >= 12 ? 1 : 0)); break;
                        case byte[] b: { l = 0; foreach (var x in b) l = (l << 8) | x; break; }
                        default: l = ToLong(v); break;
                    }
                    return to.Kind switch
                    {
                        TK.Int => l > int.MaxValue || l < int.MinValue ? throw Overflow(to) : (object)(int)l,
                        TK.SmallInt => l > short.MaxValue || l < short.MinValue ? throw Overflow(to) : (object)(short)l,
                        TK.TinyInt => l > 255 || l < 0 ? throw Overflow(to) : (object)(byte)l,
                        _ => l
                    };
                }
            case TK.Decimal: case TK.Money: case TK.SmallMoney:
                {
                    decimal d;
                    switch (v)
                    {
                        case string s:
                            {
                                var t = s.Trim();
                                if (to.Kind != TK.Decimal) t = t.Replace(",", "").TrimStart('$');
                                // NumberStyles.Float accepts exponent notation, so '1e2' converts
                                // to 100 here. SQL Server refuses a string with an exponent when
                                // converting to decimal or numeric.
                                if (!decimal.TryParse(t, NumberStyles.Float, Inv, out d)) throw ConvFail(v, from, to);
                                break;
                            }
                        case double db: if (double.IsNaN(db) || Math.Abs(db) > 7.9e28) throw Overflow(to); d = (decimal)db; break;
                        default: d = ToDecimal(v); break;
                    }
                    int scale = to.Kind == TK.Decimal ? to.Precision == 0 ? 0 : to.Scale : 4;
                    if (to.Kind == TK.Decimal && to.Precision == 0) { to = SqlType.Decimal(18, 0); }
                    d = SetScale(d, scale);
                    // Only precisions below 29 get the digit-count check; for example,
                    // decimal(10,2) gives a limit of 10^8, so 123456789.00 throws. Precisions 29
                    // to 38 are limited only by the .NET decimal range, while SQL Server raises
                    // arithmetic overflow at any precision once the integer digits exceed
                    // precision minus scale.
                    if (to.Kind == TK.Decimal && to.Precision < 29)
                    {
                        decimal limit = (decimal)Math.Pow(10, to.Precision - scale);
                        if (Math.Abs(d) >= limit) throw new SqlError(8115, $"Arithmetic overflow error converting {TypeName(from)} to data type numeric.");
                    }
                    return d;
                }
            case TK.Float: case TK.Real:
                {
                    double d;
                    if (v is string s)
                    {
                        var t = s.Trim();
                        if (t.Length == 0) d = 0;
                        else if (!double.TryParse(t, NumberStyles.Float, Inv, out d)) throw ConvFail(v, from, to);
                    }
                    else d = ToDouble(v);
                    return to.Kind == TK.Real ? (object)(float)d : d;
                }
            case TK.Date: case TK.DateTime: case TK.SmallDateTime: case TK.DateTime2: case TK.DateTimeOffset:
                {
                    DateTime dt;
                    switch (v)
                    {
                        case DateTime x: dt = x; break;
                        case string s: dt = ParseDateStyle(s, style, to.Kind, from); break;
                        case TimeSpan ts: dt = Base1900 + ts; break;
                        case int or long or short or byte or decimal or double or float:
                            if (to.Kind == TK.Date || to.Kind == TK.DateTime2) throw new SqlError(529, $"Explicit conversion from data type {TypeName(from)} to {TypeName(to)} is not allowed.");
                            dt = Base1900.AddDays(ToDouble(v)); break;
                        default: throw ConvFail(v, from, to);
                    }
                    if (to.Kind == TK.Date) return dt.Date;
                    if (to.Kind == TK.DateTime) return RoundDateTime(dt);
                    if (to.Kind == TK.SmallDateTime) return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0).AddMinutes(dt.Second >= 30 ? 1 : 0);
                    return dt;
                }
            case TK.Time:
                switch (v)
                {
                    case TimeSpan ts: return ts;
                    case DateTime dt: return dt.TimeOfDay;
                    case string s: return ParseDateStyle(s, style, TK.Time, from).TimeOfDay;
                    default: throw new SqlError(529, $"Explicit conversion from data type {TypeName(from)} to time is not allowed.");
                }
            case TK.Binary: case TK.VarBinary: case TK.Image:
                {
                    byte[] b = v switch
                    {
                        byte[] x => x,
                        string s => from.IsUnicode || from.Kind == TK.Variant ? Encoding.Unicode.GetBytes(s) : Encoding.Latin1.GetBytes(s),
                        int i => BitConverter.GetBytes(i).Reverse().ToArray(),
                        long l => BitConverter.GetBytes(l).Reverse().ToArray(),
                        Guid g => g.ToByteArray(),
                        _ => throw ConvFail(v, from, to)
                    };
                    // Longer data is cut by keeping its leading bytes, so casting the int 258 to
                    // binary(1) gives 0x00 here. SQL Server truncates non-string data on the left
                    // and gives 0x02. Shorter values are also not zero-padded up to a fixed binary
                    // length, which SQL Server does.
                    if (to.Length > 0 && b.Length > to.Length) b = b.Take(to.Length).ToArray();
                    return b;
                }
            case TK.Guid:
                if (v is Guid) return v;
                if (v is string gs && Guid.TryParse(gs.Trim(), out var g2)) return g2;
                if (v is byte[] gb && gb.Length == 16) return new Guid(gb);
                throw ConvFail(v, from, to);
        }
        return v;
    }

    static SqlError Overflow(SqlType to) => new(8115, $"Arithmetic overflow error converting expression to data type {TypeName(to)}.");

    /// <summary>Convert for storing into a column/variable of type `to` (silent truncation rules left to the caller).</summary>
    public static object Coerce(object v, SqlType to) => v == null ? null : Convert(v, null, to);

    public static bool ValueMatchesKind(object v, TK k) => v switch
    {
        null => true,
        int => k == TK.Int, long => k == TK.BigInt, short => k == TK.SmallInt, byte => k == TK.TinyInt, bool => k == TK.Bit,
        decimal => k is TK.Decimal or TK.Money or TK.SmallMoney, double => k == TK.Float, float => k == TK.Real,
        string => k is TK.NVarChar or TK.VarChar or TK.NChar or TK.Char or TK.Text or TK.NText or TK.Xml,
        DateTime => k is TK.DateTime or TK.Date or TK.DateTime2 or TK.SmallDateTime or TK.DateTimeOffset,
        TimeSpan => k == TK.Time, byte[] => k is TK.VarBinary or TK.Binary or TK.Image, Guid => k == TK.Guid,
        _ => false
    };

    // ---------------- LIKE ----------------
    static readonly Dictionary<string, Regex> LikeCache = new();
    public static bool Like(string s, string pattern, char? escape = null)
    {
        Regex rx;
        string key = pattern + "\u0001" + escape;
        lock (LikeCache)
        {
            if (!LikeCache.TryGetValue(key, out rx))
            {
                var sb = new StringBuilder("^");
                for (int i = 0; i < pattern.Length; i++)
                {
                    char c = pattern[i];
                    if (escape.HasValue && c == escape.Value && i + 1 < pattern.Length) { sb.Append(Regex.Escape(pattern[++i].ToString())); continue; }
                    if (c == '%') sb.Append(".*");
                    else if (c == '_') sb.Append('.');
                    else if (c == '[')
                    {
                        int j = pattern.IndexOf(']', i + 1);
                        if (j < 0) { sb.Append("\\["); continue; }
                        string set = pattern.Substring(i + 1, j - i - 1);
                        if (set.Length == 0) { sb.Append("\\[\\]"); i = j; continue; }
                        bool neg = set[0] == '^';
                        if (neg) set = set.Substring(1);
                        sb.Append('[').Append(neg ? "^" : "");
                        foreach (char sc in set) sb.Append(sc == '\\' || sc == ']' || sc == '[' || sc == '^' ? "\\" + sc : sc.ToString());
                        sb.Append(']');
                        i = j;
                    }
                    else sb.Append(Regex.Escape(c.ToString()));
                }
                sb.Append('$');
                rx = new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                if (LikeCache.Count > 5000) LikeCache.Clear();
                LikeCache[key] = rx;
            }
        }
        return rx.IsMatch(s);
    }
}
