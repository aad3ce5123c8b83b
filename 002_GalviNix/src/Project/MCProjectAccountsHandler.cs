/*
 * Two serializable settings classes whose constructors fill in defaults: DeviceConfig describes a
 * server connection and how values are published, and RuntimeConfig holds read and write flags
 * plus lookups of tag and class data by name.
 */
using System;
using System.Collections.Generic;


namespace GalviNix.Project
{
    [Serializable]
    public class DeviceConfig
    {

        public DeviceConfig()
        {
            server_ip = "localhost";
            server_port = 1234;
            encrypted_channel = false;
            user = "Guest";
            // A new config targets localhost:1234 as Guest, with an empty password and no
            // encrypted channel, until these are set.
            password = "";

            publish_rate_ms = 100;
            check_for_alarms = true;
            send_values_on_connection = false;
        }

        public string server_ip { get; set; }
        public int server_port { get; set; }
        public bool encrypted_channel { get; set; }
        public string user { get; set; }
        public string password { get; set; }


        public int publish_rate_ms { get; set; }
        public bool check_for_alarms { get; set; }
        public bool send_values_on_connection { get; set; }
    }


    [Serializable]
    public class RuntimeConfig
    {
        public RuntimeConfig()
        {
            read_every_state = false;
            write_every_state = true;
            confirm_before_update = true;
            // Both dictionaries start empty rather than null, so callers can add entries at once;
            // their string keys use the default case-sensitive comparison.
            tags_by_name = new Dictionary<string, TagsDatabaseSerializerWrapper.TagData>();
            classes_by_name = new Dictionary<string, TagsDatabaseSerializerWrapper.ClassData>();
        }

        public bool read_every_state { get; set; }
        public bool write_every_state { get; set; }
        public bool confirm_before_update { get; set; }

        public Dictionary<string, TagsDatabaseSerializerWrapper.TagData> tags_by_name { get; set; }
        public Dictionary<string, TagsDatabaseSerializerWrapper.ClassData> classes_by_name { get; set; }
    }
}
