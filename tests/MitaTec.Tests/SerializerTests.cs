/*
 * Checks the precompiled protobuf model against protobuf-net's attribute-driven runtime model,
 * using reflection. The test collects the contract types in the SyleDor namespace that the
 * precompiled model defines. It builds one instance of each non-enum type with Fill, then
 * serializes and deserializes it across both models. Same compares the results member by member.
 * Fill and Same both go through Members, so only properties carrying ProtoMemberAttribute are set
 * and compared.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

namespace MitaTec.Tests
{
    public class SerializerTests
    {
        // Every message type of the precompiled model, filled with distinct values (nested messages and
        // lists included), goes through ProtobufSerializer and comes back equal; and the bytes agree with
        // protobuf-net's own reading of the [ProtoMember] attributes in both directions, so a shard that
        // reads or writes a field under a wrong number or wire type fails here.
        [Fact]
        public void EveryModelTypeRoundTripsAndMatchesItsContract()
        {
            // ProtobufSerializer is passed wherever a TypeModel is expected, so it is the
            // precompiled model under test; RuntimeTypeModel.Create gives a fresh model that
            // builds its serializers from the attributes when first used.
            var model = new ProtobufSerializer();
            var contract = RuntimeTypeModel.Create();
            var types = typeof(ProtobufSerializer).Assembly.GetTypes()
                .Where(t => t.Namespace == "SyleDor" && t.GetCustomAttribute<ProtoContractAttribute>() != null && model.IsDefined(t))
                .ToList();
            // The count pins the type set, enums included: a type that loses its attribute or is
            // no longer defined by the precompiled model changes it and fails here before any
            // round trip.
            Assert.Equal(617, types.Count);
            // Enums are counted above but not round-tripped alone; they travel as member values
            // inside the messages.
            foreach (var type in types.Where(t => !t.IsEnum))
            {
                // The seed restarts at zero for each type, so values inside one instance differ
                // from one another, and each type's instance is the same on every run.
                int seed = 0;
                object sent = Fill(type, ref seed, 0);
                byte[] bytes = Write(model, sent);
                Assert.True(Same(sent, Read(model, bytes, type)), type.FullName + ": precompiled round trip");
                Assert.True(Same(sent, Read(contract, bytes, type)), type.FullName + ": precompiled bytes read by the contract");
                Assert.True(Same(sent, Read(model, Write(contract, sent), type)), type.FullName + ": contract bytes read by the precompiled model");
            }
        }

        private static byte[] Write(TypeModel model, object value)
        {
            // ToArray copies only the written length, not the stream's spare capacity.
            var stream = new MemoryStream();
            model.Serialize(stream, value);
            return stream.ToArray();
        }

        private static object Read(TypeModel model, byte[] bytes, Type type)
        {
            // Passing null means no existing object is merged into, so a new instance of type is
            // created.
            return model.Deserialize(new MemoryStream(bytes), null, type);
        }

        /// <summary>
        /// Each call bumps seed once, including calls that build nested objects, so a value depends
        /// on its place in the walk. Example: for a type whose members are an int then a string,
        /// the outer call takes seed 1, the int gets 100 + 2 = 102 and the string "s3".
        /// </summary>
        private static object Fill(Type type, ref int seed, int depth)
        {
            seed++;
            if (type == typeof(int)) return 100 + seed;
            if (type == typeof(uint)) return (uint)(200 + seed);
            // The offsets lie past the 32-bit ranges, so the 64-bit fields carry values that would
            // not survive being narrowed to 32 bits.
            if (type == typeof(long)) return 3000000000L + seed;
            if (type == typeof(ulong)) return 5000000000UL + (ulong)seed;
            if (type == typeof(float)) return 1.5f + seed;
            if (type == typeof(double)) return 2.25 + seed;
            // true is the only bool value that differs from a new instance's default.
            if (type == typeof(bool)) return true;
            if (type == typeof(string)) return "s" + seed;
            if (type == typeof(byte[])) return new byte[] { 1, 2, (byte)seed };
            if (type.IsEnum)
            {
                // Enum.GetValues sorts by unsigned magnitude, so for an enum with more than one
                // value the last one is never zero.
                Array values = Enum.GetValues(type);
                return values.GetValue(values.Length - 1);
            }
            // The type needs a public parameterless constructor, otherwise CreateInstance throws
            // and the test fails.
            object obj = Activator.CreateInstance(type);
            // Depths 0 to 3 are filled; at depth 4 the object keeps its constructor defaults,
            // which ends the walk on types that contain themselves.
            if (depth > 3) return obj;
            foreach (PropertyInfo p in Members(type))
            {
                Type pt = p.PropertyType;
                // A generic list gets exactly one element; a read-only list property is used only
                // if the constructor already created the list, otherwise it is skipped.
                if (pt.IsGenericType && typeof(IList).IsAssignableFrom(pt))
                {
                    var list = (IList)p.GetValue(obj);
                    if (list == null)
                    {
                        if (!p.CanWrite) continue;
                        list = (IList)Activator.CreateInstance(pt);
                        p.SetValue(obj, list);
                    }
                    list.Add(Fill(pt.GetGenericArguments()[0], ref seed, depth + 1));
                }
                else if (p.CanWrite)
                {
                    // Non-list members without a setter keep their constructor values.
                    p.SetValue(obj, Fill(pt, ref seed, depth + 1));
                }
            }
            return obj;
        }

        /// <summary>
        /// Structural equality over what Fill sets: a runtime type mismatch fails at once,
        /// primitives, strings and enums compare by Equals, byte arrays by content, lists element
        /// by element, and other objects recurse through their ProtoMember properties.
        /// </summary>
        private static bool Same(object a, object b)
        {
            if (a == null || b == null) return a == b;
            Type t = a.GetType();
            if (t != b.GetType()) return false;
            if (a is string || t.IsPrimitive || t.IsEnum) return a.Equals(b);
            if (a is byte[] bytes) return bytes.SequenceEqual((byte[])b);
            if (a is IList la)
            {
                var lb = (IList)b;
                return la.Count == lb.Count && Enumerable.Range(0, la.Count).All(i => Same(la[i], lb[i]));
            }
            return Members(t).All(p => Same(p.GetValue(a), p.GetValue(b)));
        }

        /// <summary>
        /// Only public, non-indexer instance properties with ProtoMemberAttribute count; fields
        /// carrying the attribute are neither filled nor compared.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<PropertyInfo> Members(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0 && p.GetCustomAttribute<ProtoMemberAttribute>() != null);
        }
    }
}
