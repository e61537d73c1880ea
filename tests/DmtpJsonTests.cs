/*
 * Checks that the source-generated JSON context turns the Dmtp wait messages into JSON and back,
 * including members inherited from WaitResult and RouterPackage. It also checks how a context
 * built from runtime options behaves. Serialize takes an optional context so that one test can
 * compare a custom context against Default.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using TouchSocket.Core;
using TouchSocket.Dmtp;
using Xunit;

namespace TouchSocket.Tests
{
    public class DmtpJsonTests
    {
        private static byte[] Serialize<T>(T value, TouchSokcetDmtpSourceGenerationContext context = null)
        {
            // With a context, SerializeToUtf8Bytes uses that context's generated metadata for T
            // instead of reflection.
            return JsonSerializer.SerializeToUtf8Bytes(value, typeof(T), context ?? TouchSokcetDmtpSourceGenerationContext.Default);
        }

        private static T Deserialize<T>(byte[] json)
        {
            return (T)JsonSerializer.Deserialize(json, typeof(T), TouchSokcetDmtpSourceGenerationContext.Default);
        }

        [Fact]
        public void MessagesGoToJsonAndBack()
        {
            var verify = new WaitVerify { Token = "tk", Id = "id1", Sign = 7, Status = 200, Message = "ok", Metadata = new Metadata { ["a"] = "1", ["b"] = "2" } };
            var json = Serialize(verify);
            var text = Encoding.UTF8.GetString(json);
            // The newline followed by a two-space indent shows that the Default context writes
            // indented JSON.
            Assert.Contains("\n  \"Token\": \"tk\"", text);
            // Metadata derives from Dictionary<string, string>, so it is written as a JSON object
            // of its pairs.
            Assert.Equal(JsonValueKind.Object, JsonDocument.Parse(json).RootElement.GetProperty("Metadata").ValueKind);

            var verify2 = Deserialize<WaitVerify>(json);
            Assert.Equal(("tk", "id1", 7, (byte)200, "ok"), (verify2.Token, verify2.Id, verify2.Sign, verify2.Status, verify2.Message));
            Assert.Equal(verify.Metadata, verify2.Metadata);

            var setId = Deserialize<WaitSetId>(Serialize(new WaitSetId { OldId = "old", NewId = "new", Sign = 3, Status = 1, Message = "m" }));
            Assert.Equal(("old", "new", 3, (byte)1, "m"), (setId.OldId, setId.NewId, setId.Sign, setId.Status, setId.Message));

            var pingJson = Serialize(new WaitPing { SourceId = "s", TargetId = "t", Sign = 9, Status = 2, Message = "p" });
            // Route has only a getter, yet it is written. It is true here because both SourceId
            // and TargetId are set.
            Assert.True(JsonDocument.Parse(pingJson).RootElement.GetProperty("Route").GetBoolean());
            var ping = Deserialize<WaitPing>(pingJson);
            Assert.Equal(("s", "t", 9, (byte)2, "p", true), (ping.SourceId, ping.TargetId, ping.Sign, ping.Status, ping.Message, ping.Route));

            // Route is not read back, because it is computed from the ids. With SourceId "s" and
            // no TargetId, the input's true gives way to false.
            var unrouted = Deserialize<WaitPing>(Encoding.UTF8.GetBytes("{\"Route\":true,\"SourceId\":\"s\"}"));
            Assert.False(unrouted.Route);
        }

        private class PingConverter : JsonConverter<WaitPing>
        {
            public override WaitPing Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => throw new NotSupportedException();

            public override void Write(Utf8JsonWriter writer, WaitPing value, JsonSerializerOptions options) => writer.WriteStringValue("ping:" + value.Sign);
        }

        [Fact]
        public void RuntimeConverterWinsAndUnlistedTypesResolveToNull()
        {
            var options = new JsonSerializerOptions();
            options.Converters.Add(new PingConverter());
            // A context built from options uses those options, and their converter for WaitPing
            // replaces the generated one. Default keeps the generated object form, as the next two
            // asserts compare.
            var context = new TouchSokcetDmtpSourceGenerationContext(options);

            Assert.Equal("\"ping:5\"", Encoding.UTF8.GetString(Serialize(new WaitPing { Sign = 5 }, context)));
            Assert.Contains("\"Sign\": 5", Encoding.UTF8.GetString(Serialize(new WaitPing { Sign = 5 })));
            // A type the context has no metadata for, such as DateTime, resolves to null instead
            // of throwing.
            Assert.Null(TouchSokcetDmtpSourceGenerationContext.Default.GetTypeInfo(typeof(DateTime)));
        }
    }
}
