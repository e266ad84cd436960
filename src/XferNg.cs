/*
 * Collects several independent helpers: a named item record whose name and id setters refuse
 * values already present in an attached group, capability base classes whose virtual queries
 * default to false, a four-byte address struct that overlays its octets on a 32-bit value, a
 * read-only signal level description, and small array and generic-type checks. The largest part,
 * ResourceStrings, maps an integer id to text. Resolve locks and consults an open-addressing
 * cache, and on a miss Load reads an embedded resource stream, decodes the entry at an id-derived
 * offset and caches the result. Load's first call sets up shared static state (reader, key data,
 * salt, status) that every later call reuses. The static constructor's caller check produces a
 * seed that this setup consumes once.
 */
#pragma warning disable 1591, 1573, 1712, 618, 67

using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

/// <summary>
/// Items are ordered by Name through IComparable. When a group is attached, TrySetName and TrySetId
/// refuse values the group reports as already contained.
/// </summary>
public sealed class ItemRecord2 : IComparable
{
    private int order;
    private int id;
    private int numberId;
    private int sysId;
    private int equId;
    private int type;
    private string name;
    private bool inUse;
    private bool prohibitEdit;
    private EncryptDataCollection group;
    public ItemRecord2()
    {
        this.order = 0;
        this.id = 0;
        this.name = null;
        this.numberId = 1;
        this.sysId = 0;
        this.type = 1;
        this.inUse = false;
        this.prohibitEdit = false;
        // EquID is packed from the default SysID 0 and NumberID 1 only here. The SysID and
        // NumberID setters do not recompute it, so changing either afterwards leaves EquID as it
        // was unless it is set explicitly.
        this.equId = CodecHelpers.PackFields(this.sysId, this.numberId);
    }
    internal static int DefaultLimit()
    {
        return 255;
    }
    public int OrderID { get { return this.order; } set { this.order = value; } }
    public int ID { get { return this.id; } set { this.id = value; } }
    public int NumberID { get { return this.numberId; } set { this.numberId = value; } }
    public int SysID { get { return this.sysId; } set { this.sysId = value; } }
    public int EquID { get { return this.equId; } set { this.equId = value; } }
    public int Type { get { return this.type; } set { this.type = value; } }
    public string Name { get { return this.name; } set { this.name = value; } }
    public bool InUse { get { return this.inUse; } set { this.inUse = value; } }
    public bool ProhibitEdit { get { return this.prohibitEdit; } set { this.prohibitEdit = value; } }
    internal EncryptDataCollection GetGroup() { return this.group; }
    internal void SetGroup(EncryptDataCollection value) { this.group = value; }
    /// <summary>
    /// Returns false and leaves Name untouched when the group reports the name as taken. With no
    /// group, any value, including null, is accepted. Assigning Name directly skips this check.
    /// </summary>
    public bool TrySetName(string value)
    {
        if (GetGroup() != null)
        {
            if (!GetGroup().ContainsName(value))
                Name = value;
            else
                return false;
        }
        else
            Name = value;
        return true;
    }
    /// <summary>
    /// Applies the same rule as TrySetName to the id: the value is rejected only when an attached
    /// group already contains it.
    /// </summary>
    public bool TrySetId(int value)
    {
        if (GetGroup() != null)
        {
            if (!GetGroup().ContainsId(value))
            {
                ID = value;
            }
            else
            {
                return false;
            }
        }
        else
        {
            ID = value;
        }
        return true;
    }
    /// <summary>
    /// Sorts by Name with culture-sensitive string comparison, so this instance's Name must not be
    /// null. Anything that is not an ItemRecord2, including null, compares as smaller, which places
    /// this item after it.
    /// </summary>
    public int CompareTo(object obj)
    {
        ItemRecord2 other = obj as ItemRecord2;
        if (other != null)
            return Name.CompareTo(other.Name);
        else
            return 1;
    }
}
/// <summary>
/// Every query answers false here; a derived class opts in to a capability by overriding the
/// matching method.
/// </summary>
public class CapabilityBase
{
    public virtual bool SupportsExtendedRange() { return false; }
    public virtual bool AllowsBypass() { return false; }
    public virtual bool HasLegacyMode() { return false; }
    public virtual bool IsDeprecated() { return false; }
    public virtual bool IsRestricted() { return false; }
}
/// <summary>
/// The byte fields share storage with rawValue, so writing either view changes the other. On a
/// little-endian platform fourthOctet is the lowest byte: raw 0xC0A80001 reads as first 192, second
/// 168, third 0 and fourth 1.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct IpAddress
{
    [FieldOffset(0)]
    uint rawValue;
    [FieldOffset(0)]
    byte fourthOctet;
    [FieldOffset(1)]
    byte thirdOctet;
    [FieldOffset(2)]
    byte secondOctet;
    [FieldOffset(3)]
    byte firstOctet;
    /// <summary>
    /// Chaining to this() zeroes the whole struct first. rawValue is written last, so it alone
    /// determines all four octets.
    /// </summary>
    public IpAddress(uint value)
        : this()
    {
        fourthOctet = 0;
        thirdOctet = 0;
        secondOctet = 0;
        firstOctet = 0;
        this.rawValue = value;
    }
    public IpAddress(string text)
        : this()
    {
        string[] split;
        this.rawValue = 0;
        split = (text).Split(new char[] { '.' });
        // The four octet writes together cover every byte of rawValue, so they alone decide its
        // final value.
        fourthOctet = Convert.ToByte(split[3]);
        thirdOctet = Convert.ToByte(split[2]);
        secondOctet = Convert.ToByte(split[1]);
        firstOctet = Convert.ToByte(split[0]);
    }
    public uint GetRawValue() { return this.rawValue; }
    public void SetRawValue(uint value) { rawValue = value; }
    public byte GetFourthOctet() { return this.fourthOctet; }
    public void SetFourthOctet(byte value) { fourthOctet = value; }
    public byte GetThirdOctet() { return this.thirdOctet; }
    public void SetThirdOctet(byte value) { thirdOctet = value; }
    public byte GetSecondOctet() { return this.secondOctet; }
    public void SetSecondOctet(byte value) { secondOctet = value; }
    public byte GetFirstOctet() { return this.firstOctet; }
    public void SetFirstOctet(byte value) { firstOctet = value; }
    public override string ToString()
    {
        // Formats the octets from first to fourth into a pattern fetched by id from
        // ResourceStrings, so the first call may trigger that class's resource setup.
        return string.Format(ResourceStrings.Resolve(323521672), firstOctet.ToString(), secondOctet.ToString(), thirdOctet.ToString(), fourthOctet.ToString());
    }
    /// <summary>
    /// The implicit conversion from uint and the explicit conversion back both use the shared
    /// storage, so a round trip returns the same number.
    /// </summary>
    public static implicit operator IpAddress(uint value)
    {
        return new IpAddress(value);
    }
    public static explicit operator uint(IpAddress address)
    {
        return address.rawValue;
    }
}
/// <summary>
/// All mutable state here is static and shared by every caller. Resolve's lock on the cache object
/// is what serialises access to that state while Load runs.
/// </summary>
static /*INTERNAL*/ class ResourceStrings
{
    /// <summary>
    /// The bits record which kind of method was on the stack when the static constructor ran. Load
    /// tests them at the end of its setup.
    /// </summary>
    [Flags]
    private enum CallerFlags
    {
        None = 0,
        NoCaller = 1,
        ForeignAssembly = 2,
        RuntimeHandle = 4,
        OwnAssembly = 16
    }
    /// <summary>
    /// The static constructor writes seed, and the first stream setup in Load consumes it and then
    /// resets it to zero. cachedSalt holds the salt computed during that setup for all later loads.
    /// </summary>
    static int seed;
    static int cachedSalt;
    static CallerFlags flags;
    static short fixedKeyLength;
    /// <summary>
    /// Holds null when the executing assembly reports no token or an empty one.
    /// </summary>
    static byte[] publicKeyToken;
    /// <summary>
    /// Accumulates bits during Load's setup from the caller checks and from flags. Later
    /// comparisons against it choose between normal decoding and the alternative outputs.
    /// </summary>
    static int status;
    /// <summary>
    /// Set when the resource header declares one key for every entry. Otherwise each entry reads
    /// its own key, with a length given by fixedKeyLength.
    /// </summary>
    static byte[] sharedKey;
    static BinaryStreamReader reader;
    static StringCache cache;
    [MethodImpl(MethodImplOptions.NoInlining)]
    static ResourceStrings()
    {
        int mixA = 733578516;
        int mixB = 671003893 - mixA;
        cache = new StringCache(-796151764 + mixA - mixB);
        int depth = 1;
        // Skipping one frame and then taking frame 0 of that trace inspects the method that
        // triggered type initialisation, not this constructor itself.
        StackTrace trace = new StackTrace(depth, false);
        depth--;
        StackFrame frame = trace.GetFrame(depth);
        int value = ~-(-~~-(-~~-~(1066024941 ^ mixA ^ mixB))) ^ ~-(-~-~~-~-~(356800271 - mixA - mixB));
        MethodBase method = frame == null ? null : frame.GetMethod();
        if (frame != null)
            value ^= -~~-(-~-~-~~(mixA + -448156977 ^ mixB));
        Type declaringType = method == null ? null : method.DeclaringType;
        // Exactly one branch runs. Each branch XORs a different value into value and sets one
        // flag, so the seed, and through it the salt, depends on what kind of caller was found.
        if (declaringType == typeof(System.RuntimeMethodHandle))
        {
            flags |= CallerFlags.RuntimeHandle;
            value ^= 796153946 - mixA + mixB + depth;
        }
        else if (declaringType == null)
        {
            flags = CallerFlags.NoCaller | flags;
            value ^= -~~-~-~-~((mixA ^ -671278532) - mixB);
        }
        else if (declaringType.Assembly != typeof(ResourceStrings).Assembly)
        {
            flags = CallerFlags.ForeignAssembly | flags;
            value ^= 53010972 - mixA ^ mixB;
        }
        else
        {
            value ^= -~-~-~~-~(-671027928 + mixA + mixB) - depth;
            flags |= CallerFlags.OwnAssembly;
        }
        // Using += rather than = keeps whatever seed already holds; the field starts at zero.
        seed += value;
    }
    /// <summary>
    /// Holds the cache lock across both the lookup and Load, so two threads cannot initialise the
    /// reader or decode at the same time. A cache hit returns without touching the stream.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string Resolve(int id)
    {
        Monitor.Enter(cache as object);
        try
        {
            string text = cache.Find(id);
            if (text != null)
                return text;
            return Load(id);
        }
        finally
        {
            Monitor.Exit(cache as object);
        }
    }
    /// <summary>
    /// Loops so that a redirect entry can replace id and start over. The first pass skips the cache
    /// because Resolve has already missed, while passes after a redirect check the cache for the
    /// new id.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static private string Load(int id)
    {
        int mixA = -459935078;
        int mixB = mixA + 1962031988;
        int salt;
        string result = null;
        bool lookup = false;
        while (true)
        {
            if (lookup)
            {
                result = cache.Find(id);
                if (result != null)
                    return result;
            }
            lookup = true;
            // Setup runs once. Afterwards reader is non-null, so every call takes the else branch
            // and reuses cachedSalt.
            if (reader == null)
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                Assembly assembly = Assembly.GetCallingAssembly();
                status |= (mixA ^ 1107662574) + mixB;
                // The resource name is assembled from two characters per computed integer, taking
                // the high half and the low half in either order, plus one final single character.
                StringBuilder resourceName = new StringBuilder();
                int code = 1579172013 - mixA - mixB;
                resourceName.Append((char)(code >> 16)).Append((char)code);
                code = mixA + -504823973 + mixB;
                resourceName.Append((char)code).Append((char)(code >> 16));
                code = 1579221159 - mixA ^ mixB;
                resourceName.Append((char)code).Append((char)(code >> 16));
                code = (mixA ^ -1660568435) - mixB;
                resourceName.Append((char)code).Append((char)(code >> 16));
                code = -1962023787 - mixA + mixB;
                resourceName.Append((char)code);
                Stream resource = executingAssembly.GetManifestResourceStream(resourceName.ToString());
                // The string table is not in the source: without it each id reads "S" and its
                // number, a distinct valid XML name that decodes nothing.
                if (resource == null)
                    return "S" + id;
                // Like the static constructor, this checks the frame of the calling method, but it
                // folds the outcome into status rather than into seed.
                int depth = 2;
                StackTrace trace = new StackTrace(depth, false);
                status ^= (mixA ^ -1122126386) - mixB | depth;
                depth -= 2;
                StackFrame frame = trace.GetFrame(depth);
                MethodBase method = frame == null ? null : frame.GetMethod();
                status ^= depth + (1962032116 + mixA ^ mixB);
                Type declaringType = method == null ? null : method.DeclaringType;
                if (frame == null)
                    status ^= 1042381147 - mixA - mixB;
                bool unexpectedCaller = declaringType == typeof(System.RuntimeMethodHandle);
                status ^= -1122116556 ^ mixA ^ mixB;
                if (!unexpectedCaller)
                {
                    unexpectedCaller = declaringType == null;
                    if (unexpectedCaller)
                        status ^= mixA + 1962251271 - mixB;
                }
                // trace is never null after construction, so bit 32 is toggled exactly when the
                // declaring type was RuntimeMethodHandle or missing.
                if (unexpectedCaller == (trace != null))
                    status ^= 32;
                status ^= -1962025486 - mixA + mixB | 1 + depth;
                reader = new BinaryStreamReader(resource);
                // After unmasking, the first Int16 selects the key scheme. Zero means a second
                // Int16 follows giving fixedKeyLength, where -1 makes each entry store its own
                // length. Any other value is the length of one shared key, which is read right
                // away.
                short keyLength = (short)(reader.ReadInt16() ^ (short)~-(-~~-~-~((mixA ^ -1122109723) - mixB)));
                if (keyLength == 0)
                    fixedKeyLength = (short)(reader.ReadInt16() ^ (short)~-(-~~-~-~(-1962043342 - mixA + mixB)));
                else
                    sharedKey = reader.ReadBytes((int)keyLength);

                assembly = executingAssembly;
                AssemblyName assemblyName;
                // If GetName throws, the name is rebuilt by parsing FullName so the token can
                // still be read.
                try
                {
                    assemblyName = assembly.GetName();
                }
                catch
                {
                    assemblyName = new AssemblyName(assembly.FullName);
                }
                publicKeyToken = assemblyName.GetPublicKeyToken();
                if (publicKeyToken != null && publicKeyToken.Length == 0)
                    publicKeyToken = null;

                // Copying seed and then zeroing it means the caller-dependent value enters the
                // salt exactly once.
                salt = seed;
                seed = 0;
                long ticks = dy.bdm();
                // Only the low 32 bits of the returned long are mixed in.
                salt ^= (int)(uint)ticks;
                salt ^= mixA + -816539510 - mixB;
                salt ^= -1148205829 - mixA + mixB;
                int step = 1962032097 + mixA ^ mixB;
                int hash = salt + (-1565409943 ^ mixA ^ mixB) ^ -587381570 - mixA + mixB;
                IteratorHost.IntIteratorC iterator = new IteratorHost.IntIteratorC(-1962031990 - mixA | mixB);
                iterator.bwf = hash;
                // Each yielded value is folded into hash with a drifting step. In step -= 3 + hash
                // >> 8 the addition binds first, so the statement subtracts (3 + hash) >> 8.
                IEnumeratorSource<int> values = ((SequenceBase<int>)iterator).__n21e97deced5e2c319baecd3b();
                try
                {
                    while (((IDeviceControl)values).IsReady())
                    {
                        int current = values.__n096a6c6034d953272d39398d();
                        hash ^= current - step;
                        step -= 3 + hash >> 8;
                    }
                }
                finally
                {
                    // The finally block calls Start on the enumerator whether the loop ends
                    // normally or throws.
                    if (values != null)
                        values.Start();
                }
                salt ^= ~-~-(-~~-~(-262912391 - mixA ^ mixB));
                int product = ((-1122127839 ^ mixA) - mixB) * hash % (mixA + -1014420155 + mixB);
                salt = product + salt;
                // Every later load reads this stored salt, because the seed it was built from has
                // been cleared.
                cachedSalt = salt;
                status = status & mixA + -773726518 + mixB ^ 1042168620 - mixA - mixB;
                // If none of the selected flag bits is set, status is overwritten with a fixed
                // value, which changes the branch taken by the status comparisons below.
                if (((int)flags & -~~-~-~-~(-1042161851 + mixA + mixB)) == 0)
                    status = 1042205794 - mixA - mixB;
            }
            else
            {
                salt = cachedSalt;
            }

            // A matching status returns a three-character marker string without reading the stream
            // or caching anything.
            if (status == (1122864950 ^ mixA) + mixB)
            {
                char[] marker = new char[3];
                marker[0] = (char)(1042161904 - mixA ^ mixB);
                marker[1] = '0';
                marker[2] = (char)(mixA + 1962032076 - mixB);
                result = new string(marker);
                return result;
            }

            // The entry's stream position comes from the id XORed with constants and the salt, so
            // the same id maps to a different offset if the salt differs.
            int offset = id ^ (-1773219518 ^ mixA) + mixB ^ salt;
            offset ^= -1829658328 + mixA - mixB;
            reader.GetStream().Position = (long)offset;
            byte[] key;
            if (sharedKey != null)
            {
                key = sharedKey;
            }
            else
            {
                // With fixedKeyLength -1 the length is stored per entry and unmasked with the
                // offset, so the same stored bytes yield different lengths at different positions.
                short length;
                if (fixedKeyLength == -1)
                    length = (short)(reader.ReadInt16() ^ (-1962036960 - mixA ^ mixB) ^ offset);
                else
                    length = fixedKeyLength;
                if (length == 0)
                {
                    key = null;
                }
                else
                {
                    key = reader.ReadBytes((int)length);
                    // Each key byte is XORed with a byte of cachedSalt chosen by i & 3, lowest
                    // byte first. For example, i = 5 gives a shift of 8, which selects the
                    // second-lowest byte.
                    for (int i = 0; i != key.Length; i++)
                    {
                        key[i] ^= (byte)(cachedSalt >> ((i & 3) << 3));
                    }
                }
            }

            // The header is unmasked with the offset, a constant and the salt. One special value
            // marks a redirect rather than text.
            int header = reader.ReadInt32() ^ offset ^ -~-~-~-~~-~((761297069 ^ mixA) + mixB) ^ salt;
            if (header == (-1962031990 - mixA | mixB))
            {
                // The four bytes are assembled out of order: target[2] as bits 0 to 7, target[0]
                // as 8 to 15, target[3] as 16 to 23 and target[1] as 24 to 31. The result is XORed
                // with the negated salt-derived value to give the next id to look up.
                byte[] target = reader.ReadBytes(4);
                id = (-761297071 ^ mixA) - mixB ^ salt;
                id = (target[2] | target[3] << 16 | target[0] << 8 | target[1] << 24) ^ -id;
                continue;
            }

            // Three header bits act as flags, and the remaining bits kept by the mask give the
            // payload byte count.
            bool compressed = (header & (-31579992 - mixA ^ mixB)) != 0;
            bool keepUncached = (header & (mixA ^ 1025367188) - mixB) != 0;
            bool singleByte = (header & -505290920 + mixA + mixB) != 0;
            header &= 990758027 - mixA ^ mixB;

            byte[] data = reader.ReadBytes(header);
            // key must be non-null with at least three bytes here, since key[0], key[1] and key[2]
            // are read.
            byte keyByte = key[1];
            int dataLength = data.Length;
            // Operator precedence makes this (dataLength + 11) ^ (keyByte + 7). The same applies
            // in the loop, where each byte is XORed with keyByte, with 3 + previous and with the
            // mask.
            byte previous = (byte)(dataLength + 11 ^ keyByte + 7);
            uint state = (key[0] | (uint)key[2] << 8) + ((uint)previous << 3);
            ushort bits = 0;
            // The generator advances only on even i, and its upper 16 bits supply two mask bytes:
            // the low byte for the even index and the high byte for the next odd one. previous
            // takes the still-encrypted byte, so bytes must be processed in order from the start.
            for (int i = 0; i < dataLength; i++)
            {
                if ((i & 1) == 0)
                {
                    state = state * (uint)(mixA + -1041947819 + mixB) + (uint)(1044692843 - mixA - mixB);
                    bits = (ushort)(state >> 16);
                }
                byte mask = (byte)bits;
                bits >>= 8;
                byte current = data[i];
                data[i] = (byte)(current ^ keyByte ^ 3 + previous ^ mask);
                previous = current;
            }

            // When the condition holds, each byte is XORed with the public key token byte at i &
            // 7, rotated left by 3; for example, 0x81 becomes 0x0C. This loop indexes
            // publicKeyToken, which must then be a non-null token of at least eight bytes.
            if ((publicKeyToken != null) != (status != (1107667170 ^ mixA) + mixB))
            {
                for (int i = 0; i < header; i++)
                {
                    byte tokenByte = publicKeyToken[7 & i];
                    tokenByte = (byte)(tokenByte << 3 | tokenByte >> 5);
                    data[i] = (byte)(data[i] ^ tokenByte);
                }
            }

            int check = status - 12;
            byte[] plain;
            int plainLength;
            // A compressed payload starts with its uncompressed length, stored with data[2] as the
            // lowest byte, then data[3], then data[0], and data[1] as the highest. The compressed
            // bytes begin at index 4.
            if (!compressed)
            {
                plain = data;
                plainLength = header;
            }
            else
            {
                plainLength = data[2] | data[0] << 16 | data[3] << 8 | data[1] << 24;
                plain = new byte[plainLength];
                Decompress(data, 4, plain);
            }

            // Single-byte text widens each byte to a char. Otherwise the bytes are read as
            // little-endian UTF-16 through Encoding.Unicode.
            if (singleByte && check == mixA + 1963639790 - mixB)
            {
                char[] chars = new char[plainLength];
                for (int i = 0; i < plainLength; i++)
                {
                    chars[i] = (char)plain[i];
                }
                result = new String(chars);
            }
            else
                result = Encoding.Unicode.GetString(plain, 0, plain.Length);

            // Shift binds more loosely than addition, so this adds ((constant + (3 & check)) <<
            // 5).
            check += (-1122116373 ^ mixA ^ mixB) + (3 & check) << 5;

            // When check misses its expected value, the decoded text is discarded. It is replaced
            // by a number derived from id, header and check, formatted with a one-character format
            // string.
            if (check != 1043773762 - mixA - mixB)
            {
                int number = id + header ^ (mixA ^ 1108602608) + mixB ^ check & 1042163125 - mixA - mixB;
                StringBuilder format = new StringBuilder();
                int formatChar = (1122115792 ^ mixA) + mixB;
                format.Append((char)(byte)formatChar);
                result = number.ToString(format.ToString());
            }

            // Entries flagged keepUncached are decoded again on every request. Other entries are
            // interned and cached under id, which after a redirect is the target id, so each new
            // request for the original id goes through the redirect again.
            if (!keepUncached)
            {
                result = String.Intern(result);
                cache.Insert(id, result);
            }

            return result;
        }
    }
    /// <summary>
    /// Decodes back-reference compression into target until target is full. A control byte precedes
    /// every eight items, and its bits, lowest first, mark each item as either a literal byte or a
    /// two-byte copy.
    /// </summary>
    static private void Decompress(byte[] source, int index, byte[] target)
    {
        int written = 0;
        int flagbits;
        int control = 0;

        // Starting at 128 makes the first shift reach 256, so the first control byte is read
        // before any item.
        flagbits = 128;
        int length = target.Length;
        while (written < length)
        {
            if ((flagbits <<= 1) == 256)
            {
                flagbits = 0x1;
                control = source[index++];
            }
            if ((control & flagbits) != 0)
            {
                // The copy length is the first byte's top six bits plus 3 (3 to 66), and the
                // distance is that byte's low two bits joined with the second byte (0 to 1023).
                // For example, bytes 0x08 0x02 give length 5 and distance 2, which repeats the
                // last two output bytes.
                int count = (source[index] >> 2) + 3;
                int distance = ((source[index] << 8) | source[index + 1]) & 0x3FF;
                index += 2;

                int from = written - distance;
                // A distance that reaches before the start of the output ends decoding and leaves
                // the rest of target zero.
                if (from < 0)
                    return;
                // Copying one byte at a time lets a copy overlap the bytes it is writing. The
                // length check stops the copy at the end of target.
                while (--count >= 0 && written < length)
                {
                    target[written++] = target[from++];
                }
            }
            else
                target[written++] = source[index++];
        }
    }
    /// <summary>
    /// An open-addressing table with linear probing, keyed by the int id. Its length stays a power
    /// of two, so keyHash &amp; (length - 1) picks the start slot, and an entry with null text
    /// marks an empty slot.
    /// </summary>
    internal sealed class StringCache
    {
        private CacheEntry[] entries;
        private int count;
        public StringCache()
        {
            entries = new CacheEntry[16];
        }
        /// <summary>
        /// The size starts at 16 and doubles until it reaches twice the capacity: capacity 20 gives
        /// 64 slots, while capacity 8 or less keeps 16. If doubling overflows to a non-positive
        /// size, the size falls back to 16.
        /// </summary>
        public StringCache(int capacity)
        {
            int size = 16;
            capacity <<= 1;
            for (; size < capacity && size > 0; size <<= 1) { }
            if (size < 0)
                size = 16;
            entries = new CacheEntry[size];
        }
        public int GetCount() { return this.count; }
        /// <summary>
        /// Doubles the table and reinserts every occupied entry from its new home slot. If doubling
        /// overflows, the table is left as it is.
        /// </summary>
        private void Grow()
        {
            int slot, hash_idx, new_len;
            int old_len = entries.Length;
            new_len = (old_len * 2);
            if (new_len <= 0)
                return;
            CacheEntry[] new_links = new CacheEntry[new_len];
            int new_count = 0;
            for (hash_idx = 0; hash_idx < old_len; ++hash_idx)
            {
                string link_text = entries[hash_idx].text;
                if (link_text == null)
                    continue;
                int link_hash_code = entries[hash_idx].keyHash;
                slot = link_hash_code & (new_len - 1);
                while (true)
                {
                    if (new_links[slot].text == null)
                    {
                        new_links[slot].text = link_text;
                        new_links[slot].keyHash = link_hash_code;
                        ++new_count;
                        break;
                    }
                    if (++slot >= new_len)
                        slot = 0;
                }
            }
            entries = new_links;
            count = new_count;
        }
        /// <summary>
        /// Probes from the home slot until it finds the key or an empty slot. An empty slot's
        /// keyHash is 0, so Find(0) landing on one returns that slot's null text, meaning not
        /// found.
        /// </summary>
        public string Find(int keyHash)
        {
            int slot;
            CacheEntry[] table = entries;
            int hash_len = table.Length;
            slot = keyHash & (hash_len - 1);
            string found = null;
            for (; ; )
            {
                if (table[slot].keyHash == keyHash)
                {
                    found = table[slot].text;
                    break;
                }
                if (table[slot].text == null)
                    break;
                if (++slot >= hash_len)
                    slot = 0;
            }
            return found;
        }
        /// <summary>
        /// For an existing key, the text is replaced and count is unchanged. A new key takes the
        /// first empty slot, and once count passes half the length, Grow doubles the table.
        /// </summary>
        public void Insert(int keyHash, string text)
        {
            int i;
            CacheEntry[] table = entries;
            int hash_len = table.Length;
            bool is_null;
            int limit = hash_len >> 1;
            i = keyHash & (hash_len - 1);
            for (; ; )
            {
                int link_hash_code = table[i].keyHash;
                is_null = table[i].text == null;
                if (link_hash_code == keyHash || is_null)
                {
                    table[i].text = text;
                    if (is_null)
                    {
                        table[i].keyHash = keyHash;
                        ++count;
                        if (count > limit)
                            Grow();
                    }
                    return;
                }
                if (++i >= hash_len)
                    i = 0;
            }
        }
        internal struct CacheEntry
        {
            public int keyHash;
            public string text;
        }
    }
    /// <summary>
    /// Reads little-endian integers from the resource stream through a four-byte scratch buffer.
    /// Load moves the stream position through GetStream before reading each entry.
    /// </summary>
    private sealed class BinaryStreamReader
    {
        private Stream stream;
        private byte[] buffer;
        public BinaryStreamReader(Stream source)
        {
            stream = source;
            buffer = new byte[4];
        }
        public Stream GetStream() { return this.stream; }
        public short ReadInt16()
        {
            Fill(2);
            return (short)(buffer[0] | (buffer[1] << 8));
        }
        public int ReadInt32()
        {
            Fill(4);
            return buffer[0] | (buffer[1] << 8) | (buffer[2] << 16) | (buffer[3] << 24);
        }
        private void ThrowEndOfStream()
        {
            throw new EndOfStreamException();
        }
        /// <summary>
        /// Loops because Stream.Read may return fewer bytes than requested. Reaching the end of the
        /// stream before count bytes arrive throws EndOfStreamException.
        /// </summary>
        private void Fill(int count)
        {
            int k = 0;
            int num_read = 0;
            if (count == 1)
            {
                num_read = stream.ReadByte();
                if (num_read == (0 - 1))
                    ThrowEndOfStream();
                buffer[0] = (byte)num_read;
                return;
            }
            do
            {
                num_read = stream.Read(buffer, k, count - k);
                if (num_read == 0)
                    ThrowEndOfStream();
                k += num_read;
            }
            while (k < count);
        }
        /// <summary>
        /// After this call the reader cannot be used again, because both the stream and the buffer
        /// are cleared.
        /// </summary>
        public void CloseStream()
        {
            Stream s = stream;
            stream = null;
            if (s != null)
                s.Close();
            buffer = null;
        }
        /// <summary>
        /// Unlike Fill, this treats end of stream as normal: the result is trimmed to the bytes
        /// actually read, so callers can receive an array shorter than count.
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            if (count < 0) throw new ArgumentOutOfRangeException();
            byte[] c;
            c = new byte[count];
            int j = 0;
            do
            {
                int num_read = stream.Read(c, j, count);
                if (num_read == 0)
                    break;
                j += num_read;
                count -= num_read;
            }
            while (count > 0);
            if (j != c.Length)
            {
                byte[] bytes = new byte[j];
                Buffer.BlockCopy(c, 0, bytes, 0, j);
                c = bytes;
            }
            return c;
        }
    }
}
/*INTERNAL*/ static class IntArrayEquality
{
    /// <summary>
    /// The same reference, including both null, counts as equal, and exactly one null does not.
    /// Otherwise the lengths and then each element in order must match.
    /// </summary>
    public static bool AreEqual(int[] left, int[] right)
    {
        if (left == right)
            return true;
        if (left == null || right == null)
            return false;
        if ((left).Length != (right).Length)
            return false;
        for (int i = 0; i < (left).Length; ++i)
        {
            if (left[i] != right[i])
                return false;
            continue;
        }
        return true;
    }
}
/// <summary>
/// Values are set only by the constructors, and the six-argument form leaves BandwidthVisible
/// false. Nothing checks that Minimum, Maximum and Increment are consistent with each other.
/// </summary>
public sealed class SignalLevelSetting
{
    private string _name;
    private ParameterDefinitions.ParameterId _rfItemId;
    private int _numberOfLevel;
    private int _min;
    private int _max;
    private bool _bandwidthVisible;
    private int _increment;
    public SignalLevelSetting(string name, ParameterDefinitions.ParameterId rfItemId, int numberOfLevel, int minimum, int maximum, int increment)
    {
        Name = name;
        RfItemId = rfItemId;
        NumberOfLevel = numberOfLevel;
        Minimum = minimum;
        Maximum = maximum;
        Increment = increment;
        BandwidthVisible = false;
    }
    public SignalLevelSetting(string name, ParameterDefinitions.ParameterId rfItemId, int numberOfLevel, int minimum, int maximum, int increment, bool bandwidthVisible)
    {
        Name = name;
        RfItemId = rfItemId;
        NumberOfLevel = numberOfLevel;
        Minimum = minimum;
        Maximum = maximum;
        Increment = increment;
        BandwidthVisible = bandwidthVisible;
    }
    public string Name { get { return this._name; } private set { _name = value; } }
    public ParameterDefinitions.ParameterId RfItemId { get { return this._rfItemId; } private set { _rfItemId = value; } }
    public int NumberOfLevel { get { return this._numberOfLevel; } private set { _numberOfLevel = value; } }
    public int Minimum { get { return this._min; } private set { _min = value; } }
    public int Maximum { get { return this._max; } private set { _max = value; } }
    public bool BandwidthVisible { get { return this._bandwidthVisible; } private set { _bandwidthVisible = value; } }
    public int Increment { get { return this._increment; } private set { _increment = value; } }

}
/// <summary>
/// Both queries default to false so that derived classes can override them.
/// </summary>
public class OptionalCapabilities
{
    public virtual bool AllowsNullValues() { return false; }
    public virtual bool RequiresCopy() { return false; }
}
/*INTERNAL*/ static class GenericTypeHelper
{
    public static readonly Type arrayType;
    public static readonly Type genericCollectionType;
    public static readonly Type nullableValueType;
    public static readonly Type tupleType;
    /// <summary>
    /// Matches generic types, constructed or not, whose definition is the same Type object as
    /// genericCollectionType. The object cast forces a reference comparison instead of Type's
    /// equality operator. A null argument throws.
    /// </summary>
    public static bool IsGenericCollection(Type type)
    {
        return ((type).IsGenericType && (object)(type).GetGenericTypeDefinition() == genericCollectionType);
    }
}
