/*
 * Supplies System.Text.Json metadata and direct-write serializers for the Dmtp packets WaitVerify,
 * WaitSetId and WaitPing, for the Metadata string dictionary, and for the primitive types their
 * properties use. Each public property lazily asks this context's Options for a JsonTypeInfo, and
 * the options call back into the explicit IJsonTypeInfoResolver.GetTypeInfo, which matches the
 * exact requested type and runs the matching Create_ method. Every Create_ method first lets a
 * converter registered in the options take over the type, and only otherwise builds metadata from
 * fixed property tables plus a handler that writes the JSON object member by member. Types outside
 * the eight handled ones resolve to null.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Diagnostics.CodeAnalysis;

namespace TouchSocket.Dmtp
{
    /// <summary>
    /// Declares the four root types this context serves and turns on indented output; int, byte,
    /// bool and string are not listed as roots but are still resolved by the resolver method
    /// further down, because the root types' properties need them.
    /// </summary>
    [JsonSourceGenerationOptions(WriteIndented = true)]
    [JsonSerializable(typeof(global::TouchSocket.Dmtp.WaitVerify))]
    [JsonSerializable(typeof(global::TouchSocket.Core.Metadata))]
    [JsonSerializable(typeof(global::TouchSocket.Dmtp.WaitSetId))]
    [JsonSerializable(typeof(global::TouchSocket.Dmtp.WaitPing))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "8.0.11.1707")]
    internal class TouchSokcetDmtpSourceGenerationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Shared base settings: GeneratedSerializerOptions returns this exact instance, while
        /// Default is built on a copy of it, so binding Default's options to its context never
        /// changes this object.
        /// </summary>
        private static readonly JsonSerializerOptions s_defaultOptions = new(){ WriteIndented = true };

        /// <summary>
        /// The default <see cref="global::System.Text.Json.JsonSerializerOptions"/> and rules for this context.
        /// </summary>
        public static TouchSokcetDmtpSourceGenerationContext Default { get; } = new(new JsonSerializerOptions(s_defaultOptions));

        /// <inheritdoc/>
        protected override JsonSerializerOptions GeneratedSerializerOptions { get; } = s_defaultOptions;

        /// <summary>
        /// Per-type caches, null until the matching public property is first read. There is no
        /// lock, so concurrent first reads can each call Options.GetTypeInfo before the field is
        /// written.
        /// </summary>
        private JsonTypeInfo<bool>? _Boolean;
        private JsonTypeInfo<byte>? _Byte;
        private JsonTypeInfo<global::TouchSocket.Core.Metadata>? _Metadata;
        private JsonTypeInfo<global::TouchSocket.Dmtp.WaitPing>? _WaitPing;
        private JsonTypeInfo<global::TouchSocket.Dmtp.WaitSetId>? _WaitSetId;
        private JsonTypeInfo<global::TouchSocket.Dmtp.WaitVerify>? _WaitVerify;
        private JsonTypeInfo<int>? _Int32;
        private JsonTypeInfo<string>? _String;

        /// <summary>
        /// Initializes a new instance of the source generation context.
        /// </summary>
        public TouchSokcetDmtpSourceGenerationContext() : base(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the source generation context with the provided options.
        /// </summary>
        /// <param name="options">The runtime options to use during source generation.</param>
        public TouchSokcetDmtpSourceGenerationContext(JsonSerializerOptions? options) : base(options)
        {
        }

        /// <summary>
        /// Goes through this context's Options rather than calling Create_Boolean directly, so the
        /// options' converter list and type-info cache both apply. The cast holds because the
        /// resolver returns a JsonTypeInfo&lt;bool&gt; for typeof(bool).
        /// </summary>
        public JsonTypeInfo<bool> Boolean => _Boolean ?? (_Boolean = (JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool)));
        /// <summary>
        /// Called only from the resolver method for typeof(bool); options is whichever options
        /// instance is resolving, which need not be this context's own Options.
        /// </summary>
        private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options)
        {
            // A bool converter registered in options.Converters takes precedence; the library's
            // built-in boolean converter is the fallback.
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out JsonTypeInfo<bool> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, JsonMetadataServices.BooleanConverter);
            }

            // Set on both paths, so the info is tied to this resolver whichever converter ended up
            // handling the type.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Same lazy pattern as Boolean, for byte values such as the packets' Status.
        /// </summary>
        public JsonTypeInfo<byte> Byte => _Byte ?? (_Byte = (JsonTypeInfo<byte>)Options.GetTypeInfo(typeof(byte)));
        private JsonTypeInfo<byte> Create_Byte(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<byte>(options, out JsonTypeInfo<byte> jsonTypeInfo))
            {
                // Fallback when no registered converter claims byte; values outside 0 to 255 in
                // incoming JSON cannot be read as a byte.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<byte>(options, JsonMetadataServices.ByteConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Cached like Boolean; the result is dictionary metadata with string keys and string
        /// values, unless a registered converter claims Metadata.
        /// </summary>
        public JsonTypeInfo<global::TouchSocket.Core.Metadata> Metadata => _Metadata ?? (_Metadata = (JsonTypeInfo<global::TouchSocket.Core.Metadata>)Options.GetTypeInfo(typeof(global::TouchSocket.Core.Metadata)));
        private JsonTypeInfo<global::TouchSocket.Core.Metadata> Create_Metadata(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TouchSocket.Core.Metadata>(options, out JsonTypeInfo<global::TouchSocket.Core.Metadata> jsonTypeInfo))
            {
                // ObjectCreator lets deserialization start from an empty Metadata and then add
                // entries; SerializeHandler provides the direct write path in
                // MetadataSerializeHandler.
                JsonCollectionInfoValues<global::TouchSocket.Core.Metadata> objectInfo = new()
                {
                    ObjectCreator = static () => new global::TouchSocket.Core.Metadata(),
                    SerializeHandler = MetadataSerializeHandler
                };

                // Describes Metadata as a dictionary of string to string, so both keys and values
                // travel as JSON strings.
                jsonTypeInfo = JsonMetadataServices.CreateDictionaryInfo<global::TouchSocket.Core.Metadata, string, string>(options, objectInfo);
                // Leaves number handling at its default, so no quoted-number reading or writing is
                // enabled for this type.
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes a Metadata as one flat JSON object in enumeration order; for example, entries a=1
        /// and b=2 become {"a":"1","b":"2"}. WaitVerifySerializeHandler also calls it to write its
        /// nested Metadata member.
        /// </summary>
        private void MetadataSerializeHandler(Utf8JsonWriter writer, global::TouchSocket.Core.Metadata? value)
        {
            // A null Metadata is written as the JSON literal null rather than an empty object, so
            // readers can tell the two cases apart.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            foreach (KeyValuePair<string, string> pair in value)
            {
                // Each entry becomes a property named by its key; a null entry value is written as
                // JSON null by Utf8JsonWriter.WriteString, and the writer escapes both key and
                // value.
                writer.WriteString(pair.Key, pair.Value);
            }
            writer.WriteEndObject();
        }
        /// <summary>
        /// Same lazy pattern; the first read builds the WaitPing object metadata through
        /// Create_WaitPing.
        /// </summary>
        public JsonTypeInfo<global::TouchSocket.Dmtp.WaitPing> WaitPing => _WaitPing ?? (_WaitPing = (JsonTypeInfo<global::TouchSocket.Dmtp.WaitPing>)Options.GetTypeInfo(typeof(global::TouchSocket.Dmtp.WaitPing)));
        /// <summary>
        /// All six serialized WaitPing members come from its base types WaitRouterPackage,
        /// MsgRouterPackage and RouterPackage, not from WaitPing itself.
        /// </summary>
        private JsonTypeInfo<global::TouchSocket.Dmtp.WaitPing> Create_WaitPing(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TouchSocket.Dmtp.WaitPing>(options, out JsonTypeInfo<global::TouchSocket.Dmtp.WaitPing> jsonTypeInfo))
            {
                // The PropertyMetadataInitializer closure captures the options passed in, so the
                // property table is built against the same options as the type info; its discarded
                // argument is the context, which is not needed.
                JsonObjectInfoValues<global::TouchSocket.Dmtp.WaitPing> objectInfo = new()
                {
                    ObjectCreator = static () => new global::TouchSocket.Dmtp.WaitPing(),
                    PropertyMetadataInitializer = _ => WaitPingPropInit(options),
                    SerializeHandler = WaitPingSerializeHandler
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds the six property descriptors that readers and metadata consumers use; the array
        /// order matches the write order in WaitPingSerializeHandler. Each getter and setter casts
        /// to the declaring base type, so it works on any WaitPing instance.
        /// </summary>
        private static JsonPropertyInfo[] WaitPingPropInit(JsonSerializerOptions options)
        {
            // The size must equal the number of slots filled below; a slot left unfilled would
            // stay null.
            var properties = new JsonPropertyInfo[6];

            // Converter null means the int converter that the options resolve for int is used,
            // which may be a custom one registered in the options.
            JsonPropertyInfoValues<int> info1 = new JsonPropertyInfoValues<int>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Core.WaitRouterPackage), Converter = null, Getter = static obj => ((global::TouchSocket.Core.WaitRouterPackage)obj).Sign, Setter = static (obj, value) => ((global::TouchSocket.Core.WaitRouterPackage)obj).Sign = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Sign", JsonPropertyName = null };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            JsonPropertyInfoValues<byte> info2 = new JsonPropertyInfoValues<byte>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Core.WaitRouterPackage), Converter = null, Getter = static obj => ((global::TouchSocket.Core.WaitRouterPackage)obj).Status, Setter = static (obj, value) => ((global::TouchSocket.Core.WaitRouterPackage)obj).Status = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Status", JsonPropertyName = null };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            JsonPropertyInfoValues<string?> info3 = new JsonPropertyInfoValues<string?>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Core.MsgRouterPackage), Converter = null, Getter = static obj => ((global::TouchSocket.Core.MsgRouterPackage)obj).Message, Setter = static (obj, value) => ((global::TouchSocket.Core.MsgRouterPackage)obj).Message = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Message", JsonPropertyName = null };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            // Route has no setter, so it is written out, but a Route value in incoming JSON is not
            // applied to the object.
            JsonPropertyInfoValues<bool> info4 = new JsonPropertyInfoValues<bool>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Core.RouterPackage), Converter = null, Getter = static obj => ((global::TouchSocket.Core.RouterPackage)obj).Route, Setter = null, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Route", JsonPropertyName = null };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            // SourceId and TargetId are nullable strings on RouterPackage; null reads and writes
            // as JSON null.
            JsonPropertyInfoValues<string?> info5 = new JsonPropertyInfoValues<string?>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Core.RouterPackage), Converter = null, Getter = static obj => ((global::TouchSocket.Core.RouterPackage)obj).SourceId, Setter = static (obj, value) => ((global::TouchSocket.Core.RouterPackage)obj).SourceId = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "SourceId", JsonPropertyName = null };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            JsonPropertyInfoValues<string?> info6 = new JsonPropertyInfoValues<string?>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Core.RouterPackage), Converter = null, Getter = static obj => ((global::TouchSocket.Core.RouterPackage)obj).TargetId, Setter = static (obj, value) => ((global::TouchSocket.Core.RouterPackage)obj).TargetId = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "TargetId", JsonPropertyName = null };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            return properties;
        }

        /// <summary>
        /// Property names are encoded once and shared: Sign, Status and Message are reused by the
        /// WaitSetId and WaitVerify handlers, so changing one of these names changes all three
        /// payloads.
        /// </summary>
        private static readonly JsonEncodedText PropName_Sign = JsonEncodedText.Encode("Sign");
        private static readonly JsonEncodedText PropName_Status = JsonEncodedText.Encode("Status");
        private static readonly JsonEncodedText PropName_Message = JsonEncodedText.Encode("Message");
        private static readonly JsonEncodedText PropName_Route = JsonEncodedText.Encode("Route");
        private static readonly JsonEncodedText PropName_SourceId = JsonEncodedText.Encode("SourceId");
        private static readonly JsonEncodedText PropName_TargetId = JsonEncodedText.Encode("TargetId");

        /// <summary>
        /// Writes WaitPing in a fixed order (Sign, Status, Message, Route, SourceId, TargetId)
        /// straight to the writer, without looking up per-property converters. Example: Sign 5,
        /// Status 1, Route false and null strings give
        /// {"Sign":5,"Status":1,"Message":null,"Route":false,"SourceId":null,"TargetId":null},
        /// indented when the writer indents.
        /// </summary>
        private void WaitPingSerializeHandler(Utf8JsonWriter writer, global::TouchSocket.Dmtp.WaitPing? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_Sign, value.Sign);
            // Status is a byte, so it is written as a plain JSON number from 0 to 255.
            writer.WriteNumber(PropName_Status, value.Status);
            // Null strings are written as JSON null rather than left out, so every member appears
            // in the output.
            writer.WriteString(PropName_Message, value.Message);
            writer.WriteBoolean(PropName_Route, value.Route);
            writer.WriteString(PropName_SourceId, value.SourceId);
            writer.WriteString(PropName_TargetId, value.TargetId);

            writer.WriteEndObject();
        }
        /// <summary>
        /// Same lazy pattern; the first read builds the WaitSetId metadata through
        /// Create_WaitSetId.
        /// </summary>
        public JsonTypeInfo<global::TouchSocket.Dmtp.WaitSetId> WaitSetId => _WaitSetId ?? (_WaitSetId = (JsonTypeInfo<global::TouchSocket.Dmtp.WaitSetId>)Options.GetTypeInfo(typeof(global::TouchSocket.Dmtp.WaitSetId)));
        private JsonTypeInfo<global::TouchSocket.Dmtp.WaitSetId> Create_WaitSetId(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TouchSocket.Dmtp.WaitSetId>(options, out JsonTypeInfo<global::TouchSocket.Dmtp.WaitSetId> jsonTypeInfo))
            {
                // Same construction as for WaitPing, with its own property table and write
                // handler.
                JsonObjectInfoValues<global::TouchSocket.Dmtp.WaitSetId> objectInfo = new()
                {
                    ObjectCreator = static () => new global::TouchSocket.Dmtp.WaitSetId(),
                    PropertyMetadataInitializer = _ => WaitSetIdPropInit(options),
                    SerializeHandler = WaitSetIdSerializeHandler
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Five descriptors: OldId and NewId declared on WaitSetId, then Message, Sign and Status
        /// inherited from WaitResult; the order matches WaitSetIdSerializeHandler.
        /// </summary>
        private static JsonPropertyInfo[] WaitSetIdPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[5];

            JsonPropertyInfoValues<string> info1 = new JsonPropertyInfoValues<string>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Dmtp.WaitSetId), Converter = null, Getter = static obj => ((global::TouchSocket.Dmtp.WaitSetId)obj).OldId, Setter = static (obj, value) => ((global::TouchSocket.Dmtp.WaitSetId)obj).OldId = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "OldId", JsonPropertyName = null };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            JsonPropertyInfoValues<string> info2 = new JsonPropertyInfoValues<string>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Dmtp.WaitSetId), Converter = null, Getter = static obj => ((global::TouchSocket.Dmtp.WaitSetId)obj).NewId, Setter = static (obj, value) => ((global::TouchSocket.Dmtp.WaitSetId)obj).NewId = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "NewId", JsonPropertyName = null };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // The base members here are declared on WaitResult, not on the router package types
            // that WaitPing uses.
            JsonPropertyInfoValues<string?> info3 = new JsonPropertyInfoValues<string?>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Core.WaitResult), Converter = null, Getter = static obj => ((global::TouchSocket.Core.WaitResult)obj).Message, Setter = static (obj, value) => ((global::TouchSocket.Core.WaitResult)obj).Message = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Message", JsonPropertyName = null };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            JsonPropertyInfoValues<int> info4 = new JsonPropertyInfoValues<int>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Core.WaitResult), Converter = null, Getter = static obj => ((global::TouchSocket.Core.WaitResult)obj).Sign, Setter = static (obj, value) => ((global::TouchSocket.Core.WaitResult)obj).Sign = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Sign", JsonPropertyName = null };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            JsonPropertyInfoValues<byte> info5 = new JsonPropertyInfoValues<byte>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Core.WaitResult), Converter = null, Getter = static obj => ((global::TouchSocket.Core.WaitResult)obj).Status, Setter = static (obj, value) => ((global::TouchSocket.Core.WaitResult)obj).Status = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Status", JsonPropertyName = null };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            return properties;
        }

        /// <summary>
        /// Only the two names unique to WaitSetId are added; the other three reuse the encoded
        /// names declared above.
        /// </summary>
        private static readonly JsonEncodedText PropName_OldId = JsonEncodedText.Encode("OldId");
        private static readonly JsonEncodedText PropName_NewId = JsonEncodedText.Encode("NewId");

        /// <summary>
        /// Writes OldId, NewId, Message, Sign and Status in that order; for OldId "a", NewId "b",
        /// Sign 3, Status 0 and no message the output is
        /// {"OldId":"a","NewId":"b","Message":null,"Sign":3,"Status":0}.
        /// </summary>
        private void WaitSetIdSerializeHandler(Utf8JsonWriter writer, global::TouchSocket.Dmtp.WaitSetId? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_OldId, value.OldId);
            writer.WriteString(PropName_NewId, value.NewId);
            writer.WriteString(PropName_Message, value.Message);
            writer.WriteNumber(PropName_Sign, value.Sign);
            writer.WriteNumber(PropName_Status, value.Status);

            writer.WriteEndObject();
        }
        /// <summary>
        /// Same lazy pattern; the first read builds the WaitVerify metadata through
        /// Create_WaitVerify.
        /// </summary>
        public JsonTypeInfo<global::TouchSocket.Dmtp.WaitVerify> WaitVerify => _WaitVerify ?? (_WaitVerify = (JsonTypeInfo<global::TouchSocket.Dmtp.WaitVerify>)Options.GetTypeInfo(typeof(global::TouchSocket.Dmtp.WaitVerify)));
        private JsonTypeInfo<global::TouchSocket.Dmtp.WaitVerify> Create_WaitVerify(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TouchSocket.Dmtp.WaitVerify>(options, out JsonTypeInfo<global::TouchSocket.Dmtp.WaitVerify> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::TouchSocket.Dmtp.WaitVerify> objectInfo = new()
                {
                    ObjectCreator = static () => new global::TouchSocket.Dmtp.WaitVerify(),
                    PropertyMetadataInitializer = _ => WaitVerifyPropInit(options),
                    SerializeHandler = WaitVerifySerializeHandler
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Six descriptors: Token, Metadata and Id declared on WaitVerify, then Message, Sign and
        /// Status from WaitResult; the order matches WaitVerifySerializeHandler.
        /// </summary>
        private static JsonPropertyInfo[] WaitVerifyPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[6];

            JsonPropertyInfoValues<string> info1 = new JsonPropertyInfoValues<string>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Dmtp.WaitVerify), Converter = null, Getter = static obj => ((global::TouchSocket.Dmtp.WaitVerify)obj).Token, Setter = static (obj, value) => ((global::TouchSocket.Dmtp.WaitVerify)obj).Token = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Token", JsonPropertyName = null };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            // With Converter null, this nested dictionary uses the Metadata type info resolved by
            // the options, which is built by Create_Metadata and so honours any registered
            // Metadata converter.
            JsonPropertyInfoValues<global::TouchSocket.Core.Metadata> info2 = new JsonPropertyInfoValues<global::TouchSocket.Core.Metadata> { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Dmtp.WaitVerify), Converter = null, Getter = static obj => ((global::TouchSocket.Dmtp.WaitVerify)obj).Metadata, Setter = static (obj, value) => ((global::TouchSocket.Dmtp.WaitVerify)obj).Metadata = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Metadata", JsonPropertyName = null };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            JsonPropertyInfoValues<string?> info3 = new JsonPropertyInfoValues<string?>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Dmtp.WaitVerify), Converter = null, Getter = static obj => ((global::TouchSocket.Dmtp.WaitVerify)obj).Id, Setter = static (obj, value) => ((global::TouchSocket.Dmtp.WaitVerify)obj).Id = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Id", JsonPropertyName = null };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            JsonPropertyInfoValues<string?> info4 = new JsonPropertyInfoValues<string?>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Core.WaitResult), Converter = null, Getter = static obj => ((global::TouchSocket.Core.WaitResult)obj).Message, Setter = static (obj, value) => ((global::TouchSocket.Core.WaitResult)obj).Message = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Message", JsonPropertyName = null };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            JsonPropertyInfoValues<int> info5 = new JsonPropertyInfoValues<int>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Core.WaitResult), Converter = null, Getter = static obj => ((global::TouchSocket.Core.WaitResult)obj).Sign, Setter = static (obj, value) => ((global::TouchSocket.Core.WaitResult)obj).Sign = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Sign", JsonPropertyName = null };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            JsonPropertyInfoValues<byte> info6 = new JsonPropertyInfoValues<byte>() { IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(global::TouchSocket.Core.WaitResult), Converter = null, Getter = static obj => ((global::TouchSocket.Core.WaitResult)obj).Status, Setter = static (obj, value) => ((global::TouchSocket.Core.WaitResult)obj).Status = value, IgnoreCondition = default, HasJsonInclude = false, IsExtensionData = false, NumberHandling = default, PropertyName = "Status", JsonPropertyName = null };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            return properties;
        }

        /// <summary>
        /// Names that only WaitVerify writes; Message, Sign and Status reuse the shared encoded
        /// names.
        /// </summary>
        private static readonly JsonEncodedText PropName_Token = JsonEncodedText.Encode("Token");
        private static readonly JsonEncodedText PropName_Metadata = JsonEncodedText.Encode("Metadata");
        private static readonly JsonEncodedText PropName_Id = JsonEncodedText.Encode("Id");

        /// <summary>
        /// Writes Token, Metadata, Id, Message, Sign and Status; the Metadata member becomes a
        /// nested object, or null, through the same handler used when Metadata is the top-level
        /// value.
        /// </summary>
        private void WaitVerifySerializeHandler(Utf8JsonWriter writer, global::TouchSocket.Dmtp.WaitVerify? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_Token, value.Token);
            // The property name has to be written first, because MetadataSerializeHandler writes
            // only a value: either an object or null.
            writer.WritePropertyName(PropName_Metadata);
            // Calls the handler directly rather than going through the Metadata type info held by
            // the options.
            MetadataSerializeHandler(writer, value.Metadata);
            writer.WriteString(PropName_Id, value.Id);
            writer.WriteString(PropName_Message, value.Message);
            writer.WriteNumber(PropName_Sign, value.Sign);
            writer.WriteNumber(PropName_Status, value.Status);

            writer.WriteEndObject();
        }
        /// <summary>
        /// Same lazy pattern as Boolean, for int values such as Sign.
        /// </summary>
        public JsonTypeInfo<int> Int32 => _Int32 ?? (_Int32 = (JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int)));
        private JsonTypeInfo<int> Create_Int32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out JsonTypeInfo<int> jsonTypeInfo))
            {
                // Fallback when no registered converter claims int.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int>(options, JsonMetadataServices.Int32Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Same lazy pattern, for the string members and Metadata's keys and values.
        /// </summary>
        public JsonTypeInfo<string> String => _String ?? (_String = (JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string)));
        private JsonTypeInfo<string> Create_String(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out JsonTypeInfo<string> jsonTypeInfo))
            {
                // Fallback when no registered converter claims string.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, JsonMetadataServices.StringConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns true with value-style info that wraps the first matching converter from
        /// options.Converters; the caller then skips its own metadata entirely, including property
        /// tables and the direct-write handler. Returns false with null when no registered
        /// converter accepts the type.
        /// </summary>
        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, [NotNullWhen(true)] out JsonTypeInfo<TJsonMetadataType>? jsonTypeInfo)
        {
            JsonConverter? converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                // CreateValueInfo treats the type as an opaque value that the converter handles on
                // its own, even for object and dictionary types.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            jsonTypeInfo = null;
            return false;
        }

        private static JsonConverter? GetRuntimeConverterForType(Type type, JsonSerializerOptions options)
        {
            // Scans in registration order and stops at the first converter whose CanConvert
            // accepts the type, so when two converters qualify the earlier one wins; null entries
            // are skipped.
            for (int i = 0; i < options.Converters.Count; i++)
            {
                JsonConverter? converter = options.Converters[i];
                if (converter != null && converter.CanConvert(type))
                {
                    // CanConvert was just checked, so ExpandConverter is told not to check it
                    // again.
                    return ExpandConverter(type, converter, options, validateCanConvert: false);
                }
            }

            return null;
        }

        /// <summary>
        /// Turns a factory into the concrete converter for the type; a plain converter is returned
        /// unchanged.
        /// </summary>
        private static JsonConverter ExpandConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
        {
            // Runs only when the caller has not already confirmed compatibility; the default of
            // true keeps the check for any other caller.
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
            }

            if (converter is JsonConverterFactory factory)
            {
                converter = factory.CreateConverter(type, options)!;
                // A factory must yield a usable converter: null or another factory ends resolution
                // with InvalidOperationException instead of being expanded again.
                if (converter is null || converter is JsonConverterFactory)
                {
                    throw new InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }

            return converter;
        }

        /// <summary>
        /// Gets the <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo"/> for the provided source-generated <see cref="global::System.Type"/>, if available.
        /// </summary>
        /// <param name="type">The type for which to retrieve metadata.</param>
        /// <returns>The resolved <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo"/>, or null if the type is not part of the context.</returns>
        public override JsonTypeInfo? GetTypeInfo(Type type)
        {
            // Resolution goes through the options, which call the explicit resolver below; for a
            // type it does not handle, TryGetTypeInfo reports failure instead of throwing, so the
            // method returns null.
            Options.TryGetTypeInfo(type, out JsonTypeInfo? typeInfo);
            return typeInfo;
        }

        /// <summary>
        /// Resolves metadata for the given <see cref="global::System.Type"/> and <see cref="global::System.Text.Json.JsonSerializerOptions"/>.
        /// </summary>
        /// <param name="type">The type for which to resolve metadata.</param>
        /// <param name="options">The options used during serialization.</param>
        /// <returns>
        /// The resolved <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo"/>, 
        /// or null if the type is not part of the context.
        /// </returns>
        JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            // Matches exact types only: derived types, bool? and other nullable wrappers, and
            // collections of these types all fall through to null. Each branch builds fresh
            // metadata, and this method caches nothing itself.
            if (type == typeof(bool))
            {
                return Create_Boolean(options);
            }

            if (type == typeof(byte))
            {
                return Create_Byte(options);
            }

            if (type == typeof(global::TouchSocket.Core.Metadata))
            {
                return Create_Metadata(options);
            }

            if (type == typeof(global::TouchSocket.Dmtp.WaitPing))
            {
                return Create_WaitPing(options);
            }

            if (type == typeof(global::TouchSocket.Dmtp.WaitSetId))
            {
                return Create_WaitSetId(options);
            }

            if (type == typeof(global::TouchSocket.Dmtp.WaitVerify))
            {
                return Create_WaitVerify(options);
            }

            if (type == typeof(int))
            {
                return Create_Int32(options);
            }

            if (type == typeof(string))
            {
                return Create_String(options);
            }

            // Null tells the calling options that this context has no metadata for the type.
            return null;
        }
    }
}
