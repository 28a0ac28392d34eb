/*
 * Checks PASerializer against protobuf-net's attribute-driven reflection model for every message
 * and enum type that PASerializer knows. Fill builds each message, with Value choosing each
 * member's value. Both models serialize it, and the bytes must match. PASerializer's read is then
 * checked by writing the result again. All mismatches are collected so that one run reports every
 * difference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every message type in PASerializer's knownTypes, filled through its [ProtoMember] contract,
    /// must be written byte for byte as protobuf-net's reflection model writes it from the same
    /// attributes, and must read back to the same bytes. Each pass puts another member into every
    /// enum field, and every enum is also written on its own, so all enum values are checked.
    /// </summary>
    public class PacketSerializerTests
    {
        [Fact]
        public void PASerializer_WritesAndReadsEveryMessageAsItsContract()
        {
            // The private static knownTypes map is read by reflection. Its keys are the type set
            // under test, and 181 pins how large that set is.
            var known = (Dictionary<Type, int>)typeof(PASerializer).GetField("knownTypes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var messages = known.Keys.Where(t => !t.IsEnum).ToList();
            var enums = known.Keys.Where(t => t.IsEnum).ToList();
            Assert.Equal(181, known.Count);
            // Running as many passes as the largest enum has members lets every enum field take
            // every member. For example, a 3-member enum over 5 passes gets members 0, 1, 2, 0, 1.
            int passes = enums.Max(e => Enum.GetValues(e).Length);
            var serializer = new PASerializer();
            var reference = RuntimeTypeModel.Create();
            var failures = new List<string>();
            for (int pass = 0; pass < passes; pass++)
            {
                foreach (var type in messages)
                {
                    object message = Fill(type, pass, 0);
                    byte[] expected = Write(reference, message);
                    byte[] written = Write(serializer, message);
                    if (!written.SequenceEqual(expected))
                    {
                        failures.Add($"{type.FullName} pass {pass}: PASerializer {Hex(written)} / contract {Hex(expected)}");
                        // Read-back is not checked when writing already differs, so each type
                        // reports only one failure per pass.
                        continue;
                    }
                    object read;
                    using (var stream = new MemoryStream(written))
                        read = serializer.Deserialize(stream, null, type);
                    byte[] again = Write(serializer, read);
                    if (!again.SequenceEqual(expected))
                        failures.Add($"{type.FullName} pass {pass}: read back as {Hex(again)}");
                }
            }
            foreach (var type in enums)
            {
                foreach (var member in Enum.GetValues(type))
                {
                    byte[] expected = Write(reference, member);
                    byte[] written = Write(serializer, member);
                    if (!written.SequenceEqual(expected))
                        failures.Add($"{type.FullName}.{member}: PASerializer {Hex(written)} / contract {Hex(expected)}");
                }
            }
            // The assertion runs once, at the end, so its message lists all collected failures.
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        static byte[] Write(TypeModel model, object message)
        {
            using (var stream = new MemoryStream())
            {
                model.Serialize(stream, message);
                return stream.ToArray();
            }
        }

        static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes);
        }

        /// <summary>
        /// Sets every [ProtoMember] of a new instance to a non-default value: numbers big enough to
        /// need several varint bytes, nested messages filled the same way, two entries in each list.
        /// Enum fields take the (pass)th defined member, non-zero members first.
        /// </summary>
        static object Fill(Type type, int pass, int depth)
        {
            object message = Activator.CreateInstance(type);
            foreach (var property in type.GetProperties())
            {
                var member = property.GetCustomAttribute<ProtoMemberAttribute>();
                if (member == null)
                    continue;
                Type t = property.PropertyType;
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                {
                    // This assumes each list property already holds a list after construction.
                    // Entries are added to it, not assigned.
                    var list = (IList)property.GetValue(message);
                    for (int i = 0; i < 2; i++)
                        list.Add(Value(t.GetGenericArguments()[0], member.Tag + i, pass + i, depth));
                }
                else
                {
                    object value = Value(t, member.Tag, pass, depth);
                    if (value == null)
                        continue;
                    property.SetValue(message, value);
                    // Setting the matching Specified flag makes both models write the optional
                    // field.
                    var specified = type.GetProperty(property.Name + "Specified");
                    if (specified != null)
                        specified.SetValue(message, true);
                }
            }
            return message;
        }

        static object Value(Type t, int tag, int pass, int depth)
        {
            if (t.IsEnum)
            {
                // The sort key is 0 for non-zero members and 1 for zero, and OrderBy is stable.
                // Pass 0 therefore takes the first non-zero member in definition order.
                var members = Enum.GetValues(t).Cast<object>().OrderBy(v => Convert.ToInt64(v) == 0 ? 1 : 0).ToList();
                return members[pass % members.Count];
            }
            // These values force multi-byte varints. 300+tag needs 2 bytes, 70000+tag needs 3, and
            // 2^40 and 2^35 need 6 each.
            if (t == typeof(uint)) return 300u + (uint)tag;
            if (t == typeof(int)) return 70000 + tag;
            if (t == typeof(ulong)) return (1UL << 40) + (ulong)tag;
            if (t == typeof(long)) return (1L << 35) + tag;
            if (t == typeof(bool)) return true;
            if (t == typeof(string)) return "text" + tag;
            if (t == typeof(byte[])) return new byte[] { 1, 2, (byte)tag };
            // Stopping at depth 4 keeps self-referencing message types from recursing forever.
            if (t.IsClass)
                return depth < 4 ? Fill(t, pass, depth + 1) : null;
            // Any other property type makes the test fail here instead of being skipped silently.
            throw new NotSupportedException(t.FullName);
        }
    }
}
