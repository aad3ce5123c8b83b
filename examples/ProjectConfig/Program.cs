/*
 * Writes device settings taken from the command line, together with a new RuntimeConfig, to one
 * binary file and then reads that file back. The password passes through Security.Encrypt before
 * it is saved. The same Security instance decrypts it after loading, so the printout shows both
 * the stored form and the plain form. Exit code 1 means bad arguments and 0 means the round trip
 * finished.
 */
using System;
using System.IO;
using GalviNix.Data;
using GalviNix.Project;

namespace ProjectConfig
{
    /// <summary>
    /// Saves a project's device and runtime settings, the password protected, and loads them back.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly five arguments are expected: file, server, port, user and password. Any
            // other count prints the usage line and writes nothing.
            if (args.Length != 5)
            {
                Console.WriteLine("usage: ProjectConfig FILE SERVER PORT USER PASSWORD");
                return 1;
            }
            int port;
            // A port that int.TryParse rejects, such as "80a", ends the run here before the file
            // is touched.
            if (!int.TryParse(args[2], out port))
            {
                Console.WriteLine("port '" + args[2] + "' is not a number");
                return 1;
            }
            // This one instance both encrypts the password here and decrypts the loaded copy
            // below.
            Security security = new Security();
            DeviceConfig device = new DeviceConfig();
            device.server_ip = args[1];
            device.server_port = port;
            device.user = args[3];
            device.password = security.Encrypt(args[4]);
            // The array order sets how the file is read back: index 0 must stay DeviceConfig and
            // index 1 RuntimeConfig, or the casts after loading throw InvalidCastException.
            File.WriteAllBytes(args[0], Serialization.ToBinaryBuffer(new object[] { device, new RuntimeConfig() }));

            object[] loaded = (object[])Serialization.FromBinaryBuffer(File.ReadAllBytes(args[0]));
            DeviceConfig loadedDevice = (DeviceConfig)loaded[0];
            RuntimeConfig loadedRuntime = (RuntimeConfig)loaded[1];
            Console.WriteLine("saved to " + args[0] + " and loaded:");
            // encrypted_channel, the publish rate and the alarm and connection flags are not set
            // above, so they print as a new DeviceConfig holds them.
            Console.WriteLine("server = " + loadedDevice.server_ip + ":" + loadedDevice.server_port + (loadedDevice.encrypted_channel ? " (encrypted)" : ""));
            Console.WriteLine("user = " + loadedDevice.user);
            Console.WriteLine("password, protected = " + loadedDevice.password);
            Console.WriteLine("password = " + security.Decrypt(loadedDevice.password));
            Console.WriteLine("publish rate = " + loadedDevice.publish_rate_ms + " ms, check for alarms = " + loadedDevice.check_for_alarms + ", send values on connection = " + loadedDevice.send_values_on_connection);
            Console.WriteLine("read every state = " + loadedRuntime.read_every_state + ", write every state = " + loadedRuntime.write_every_state + ", confirm before update = " + loadedRuntime.confirm_before_update);
            Console.WriteLine("tags = " + loadedRuntime.tags_by_name.Count + ", classes = " + loadedRuntime.classes_by_name.Count);
            return 0;
        }
    }
}
