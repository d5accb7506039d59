/*
 * Carries a JSON parse failure as an exception with a numeric ErrorCode and an Index alongside the
 * message. The codes are grouped by their high hex digit: 0x01x for structural tokens, 0x02x for
 * value heads and literals, 0x03x for date-time pieces, 0x04x for single-value parses, 0x05x for
 * arrays and 0x06x for multi-dimensional arrays.
 */
using System;

public class JSONFormatException : System.Exception
{
	public const int ERRCODE_UNKNOWN					= 0;
	public const int ERRCODE_RESPONSE_NONE				= 1;
	public const int ERRCODE_NO_BRACKET_OPEN			= 0x010;
	public const int ERRCODE_NO_DQUOTE					= 0x011;
	public const int ERRCODE_NO_COLON					= 0x012;
	public const int ERRCODE_NO_BRACKET_CLOSE			= 0x013;
	/// <summary>
	/// The array delimiters take 0x028 and 0x029, which leaves 0x026 and 0x027 unassigned.
	/// </summary>
	public const int ERRCODE_VALUE_HEAD_INVALID			= 0x020;
	public const int ERRCODE_VALUE_FLOAT				= 0x021;
	public const int ERRCODE_VALUE_INT					= 0x022;
	public const int ERRCODE_VALUE_TRUE					= 0x023;
	public const int ERRCODE_VALUE_FALSE				= 0x024;
	public const int ERRCODE_VALUE_NULL					= 0x025;
	public const int ERRCODE_VALUE_ARRAY_OPEN			= 0x028;
	public const int ERRCODE_VALUE_ARRAY_CLOSE			= 0x029;
	/// <summary>
	/// The three split codes sit at 0x030 to 0x032, and the six field codes sit at 0x038 to 0x03d,
	/// year through second.
	/// </summary>
	public const int ERRCODE_VALUE_DATETIME_SPLIT1		= 0x030;
	public const int ERRCODE_VALUE_DATETIME_SPLIT2		= 0x031;
	public const int ERRCODE_VALUE_DATETIME_SPLIT3		= 0x032;
	public const int ERRCODE_VALUE_DATETIME_YEAR		= 0x038;
	public const int ERRCODE_VALUE_DATETIME_MONTH		= 0x039;
	public const int ERRCODE_VALUE_DATETIME_DAY			= 0x03a;
	public const int ERRCODE_VALUE_DATETIME_HOUR		= 0x03b;
	public const int ERRCODE_VALUE_DATETIME_MINUTE		= 0x03c;
	public const int ERRCODE_VALUE_DATETIME_SECOND		= 0x03d;
	/// <summary>
	/// The scalar codes run from string at 0x040 to struct at 0x04c, in a fixed type order that the
	/// array and multi-array groups repeat.
	/// </summary>
	public const int ERRCODE_PARSE_STRING				= 0x040;
	public const int ERRCODE_PARSE_SBYTE				= 0x041;
	public const int ERRCODE_PARSE_SHORT				= 0x042;
	public const int ERRCODE_PARSE_INT					= 0x043;
	public const int ERRCODE_PARSE_LONG					= 0x044;
	public const int ERRCODE_PARSE_BYTE					= 0x045;
	public const int ERRCODE_PARSE_USHORT				= 0x046;
	public const int ERRCODE_PARSE_UINT					= 0x047;
	public const int ERRCODE_PARSE_ULONG				= 0x048;
	public const int ERRCODE_PARSE_FLOAT				= 0x049;
	public const int ERRCODE_PARSE_DOUBLE				= 0x04a;
	public const int ERRCODE_PARSE_DATE					= 0x04b;
	public const int ERRCODE_PARSE_STRUCT				= 0x04c;
	/// <summary>
	/// Each array code is its scalar code plus 0x10; for example, double 0x04a becomes 0x05a.
	/// </summary>
	public const int ERRCODE_PARSE_ARRAY_STRING			= 0x050;
	public const int ERRCODE_PARSE_ARRAY_SBYTE			= 0x051;
	public const int ERRCODE_PARSE_ARRAY_SHORT			= 0x052;
	public const int ERRCODE_PARSE_ARRAY_INT			= 0x053;
	public const int ERRCODE_PARSE_ARRAY_LONG			= 0x054;
	public const int ERRCODE_PARSE_ARRAY_BYTE			= 0x055;
	public const int ERRCODE_PARSE_ARRAY_USHORT			= 0x056;
	public const int ERRCODE_PARSE_ARRAY_UINT			= 0x057;
	public const int ERRCODE_PARSE_ARRAY_ULONG			= 0x058;
	public const int ERRCODE_PARSE_ARRAY_FLOAT			= 0x059;
	public const int ERRCODE_PARSE_ARRAY_DOUBLE			= 0x05a;
	public const int ERRCODE_PARSE_ARRAY_DATE			= 0x05b;
	public const int ERRCODE_PARSE_ARRAY_STRUCT			= 0x05c;
	/// <summary>
	/// Multi-array codes add 0x20 to the scalar code, so int 0x043 becomes 0x063; there is no
	/// string entry, so 0x060 is unassigned.
	/// </summary>
	public const int ERRCODE_PARSE_MULTIARRAY_SBYTE		= 0x061;
	public const int ERRCODE_PARSE_MULTIARRAY_SHORT		= 0x062;
	public const int ERRCODE_PARSE_MULTIARRAY_INT		= 0x063;
	public const int ERRCODE_PARSE_MULTIARRAY_LONG		= 0x064;
	public const int ERRCODE_PARSE_MULTIARRAY_BYTE		= 0x065;
	public const int ERRCODE_PARSE_MULTIARRAY_USHORT	= 0x066;
	public const int ERRCODE_PARSE_MULTIARRAY_UINT		= 0x067;
	public const int ERRCODE_PARSE_MULTIARRAY_ULONG		= 0x068;
	public const int ERRCODE_PARSE_MULTIARRAY_FLOAT		= 0x069;
	public const int ERRCODE_PARSE_MULTIARRAY_DOUBLE	= 0x06a;
	public const int ERRCODE_PARSE_MULTIARRAY_DATE		= 0x06b;
	public const int ERRCODE_PARSE_MULTIARRAY_STRUCT	= 0x06c;

	/// <summary>
	/// Both fields are public and writable, so they can be changed after construction.
	/// </summary>
	public int ErrorCode;
	public int Index;
	/// <summary>
	/// Stores errorCode and index as given, without checking them against the constants above.
	/// </summary>
	public JSONFormatException(int errorCode, int index, string message) : base(message)
	{
		this.ErrorCode = errorCode;
		this.Index = index;
	}
}
