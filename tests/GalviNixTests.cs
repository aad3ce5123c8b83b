/*
 * Tests the Security and Serialization helpers with xUnit. A protected password must differ from
 * its plain text and read back unchanged. Device and runtime settings packed into one object array
 * must come back through ToBinaryBuffer and FromBinaryBuffer with their fields and dictionary
 * entries. A stream written directly by BinaryFormatter must load through FromBinaryBuffer_old.
 * Each test builds its own objects, so the tests share no state and need no order.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using GalviNix.Data;
using GalviNix.Project;
using Xunit;

namespace Tests
{
    public class GalviNixTests
    {
        [Fact]
        public void APasswordIsProtectedAndReadBack()
        {
            Security security = new Security();
            string encrypted = security.Encrypt("s3cret");
            Assert.NotEqual("s3cret", encrypted);
            Assert.Equal("s3cret", security.Decrypt(encrypted));
        }

        [Fact]
        public void DeviceAndRuntimeSettingsRoundTripCompressed()
        {
            DeviceConfig device = new DeviceConfig();
            device.server_ip = "plant-server";
            device.server_port = 4321;
            device.user = "operator";
            RuntimeConfig runtime = new RuntimeConfig();
            runtime.read_every_state = true;
            // The tag and class entries are left empty, so only their types are checked after
            // loading.
            runtime.tags_by_name.Add("Tank1.Level", new TagsDatabaseSerializerWrapper.TagData());
            runtime.classes_by_name.Add("Tank", new TagsDatabaseSerializerWrapper.ClassData());

            // Both objects go into one buffer, and the casts below rely on the array keeping their
            // order.
            object[] loaded = (object[])Serialization.FromBinaryBuffer(Serialization.ToBinaryBuffer(new object[] { device, runtime }));
            DeviceConfig loadedDevice = (DeviceConfig)loaded[0];
            RuntimeConfig loadedRuntime = (RuntimeConfig)loaded[1];
            Assert.Equal("plant-server", loadedDevice.server_ip);
            Assert.Equal(4321, loadedDevice.server_port);
            Assert.Equal("operator", loadedDevice.user);
            Assert.True(loadedRuntime.read_every_state);
            Assert.IsType<TagsDatabaseSerializerWrapper.TagData>(loadedRuntime.tags_by_name["Tank1.Level"]);
            Assert.IsType<TagsDatabaseSerializerWrapper.ClassData>(loadedRuntime.classes_by_name["Tank"]);
            // Adding a Version to the array makes the round trip throw SerializationException, so
            // not every serializable type is accepted.
            Assert.Throws<SerializationException>(() => Serialization.FromBinaryBuffer(Serialization.ToBinaryBuffer(new object[] { device, new Version(1, 2) })));
        }

        [Fact]
        public void AnOldBufferWithoutCompressionIsRead()
        {
            DeviceConfig device = new DeviceConfig();
            device.server_port = 4321;
            MemoryStream stream = new MemoryStream();
            // This buffer comes from BinaryFormatter alone, not from ToBinaryBuffer.
            new BinaryFormatter().Serialize(stream, device);

            Assert.Equal(4321, ((DeviceConfig)Serialization.FromBinaryBuffer_old(stream.ToArray())).server_port);
        }
    }
}
