/*
 * Builds event records byte by byte and stores them through SRAMAccess.Instance. CreateEvent
 * writes the common prefix, then picks a body layout by object type, and for IO connection objects
 * also by category and description. AddHeader and AddText write the pieces that several layouts
 * share. An IO connection event whose description is not listed for its category gets only the
 * header, so the reader has to make the same choices to parse the body.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Encodes controller events into the SRAM event record that SRAMAccess.ReadSRAMData decodes,
    /// and stores them. Record: type byte, 8 tick bytes, object type byte, then a body whose layout
    /// depends on the object type. Texts are a length byte (in bytes) and UTF-16 bytes.
    /// </summary>
    public static class LogCOBEvents
    {
        /// <summary>
        /// Returns the record without storing it; pass it to LogEventToSRAM. Numbers are written
        /// with BitConverter, so they are in the machine's byte order.
        /// </summary>
        public static List<byte> CreateEvent(DateTime timeStamp, ObjectTypes objectType, byte objectId,
                                             Eventcatagory category, ushort description, string tag)
        {
            List<byte> record = new List<byte>();
            record.Add((byte)SRAMDataType.Event);
            // Only the ticks are written, so the DateTime's Kind is not kept.
            record.AddRange(BitConverter.GetBytes(timeStamp.Ticks));
            record.Add((byte)objectType);
            switch (objectType)
            {
                case ObjectTypes.LINKAI_OBJECT:
                case ObjectTypes.LINKAO_OBJECT:
                case ObjectTypes.LINKDI_OBJECT:
                    // Example: AI object 17, an alarm OBJECT_INPUT_STATUS with tag "Boiler room"
                    // gives type, 8 ticks, object type, 17, 0, category, 2 description bytes,
                    // length 22 and 22 text bytes, then 0 for the empty second text: 39 bytes.
                    record.Add(objectId);
                    // No channel type is given here, so the record carries 0.
                    record.Add(0);
                    AddHeader(record, category, description);
                    AddText(record, tag);
                    if (category == Eventcatagory.CATEGORY_CHANGEOFSTATE || category == Eventcatagory.CATEGORY_ALARMS)
                    {
                        // The second, empty text is what the store's test reads back as an empty
                        // CustomName.
                        AddText(record, string.Empty);
                    }
                    if (description == Events.COB_CAL_FAILED)
                    {
                        // A failed calibration adds a 4-byte float, always 0 here.
                        record.AddRange(BitConverter.GetBytes(0f));
                    }
                    break;
                case ObjectTypes.IO_CONNECTION_OBJECT:
                    // Here the header comes before the object id, the reverse of the AI/AO/DI
                    // layout, and the id appears only for the listed alarms.
                    AddHeader(record, category, description);
                    if (category == Eventcatagory.CATEGORY_ALARMS)
                    {
                        switch (description)
                        {
                            case Events.INTERNAL_COMM_NA:
                            case Events.INTERNAL_COMM_LOST:
                            case Events.EXTERNAL_COMM_FAIL:
                            case Events.EXTERNAL_COMM_BACK:
                            case Events.INTERNAL_COMM_NA_RECOVERED:
                            case Events.INTERNAL_COMM_NA_LOST:
                            case Events.OBJECT_INPUT_STATUS:
                            case Events.OBJECT_INPUT_STATUS_RECOVERED:
                            case Events.OBJECT_INPUT_DISABLED:
                                record.Add(objectId);
                                record.Add(0);
                                AddText(record, tag);
                                break;
                        }
                    }
                    else if (category == Eventcatagory.CATEGORY_OPERATIONS)
                    {
                        switch (description)
                        {
                            case Events.COB_SETTINGS_USER_CHANGE:
                            case Events.COB_SETTINGS_ENGINEERING_CHANGE:
                            case Events.COB_SETTINGS_ADMIN_CHANGE:
                            case Events.COB_SETTINGS_WIFI_USER_CHANGE:
                            case Events.COB_SETTINGS_WIFI_ADMIN_CHANGE:
                            case Events.COB_SETTINGS_WIFI_ENGINEERING_CHANGE:
                                // The reader decrypts these texts.
                                AddText(record, string.IsNullOrEmpty(tag) ? tag : CredentialsEncryptionUtility.Encrypt(tag));
                                break;
                            case Events.COB_CAL_USER_CHANGE:
                            case Events.COB_CAL_ENGINEERING_CHANGE:
                            case Events.COB_CAL_ADMIN_CHANGE:
                            case Events.COB_FACTORY_CHANGE:
                                AddText(record, tag);
                                break;
                        }
                    }
                    break;
                case ObjectTypes.CONTROLLER:
                    AddHeader(record, category, description);
                    break;
                case ObjectTypes.NETWORK_OBJECT:
                    AddHeader(record, category, description);
                    AddText(record, tag);
                    break;
                default:
                    // Any other object type puts the id before the header and carries no text.
                    record.Add(objectId);
                    AddHeader(record, category, description);
                    break;
            }
            return record;
        }

        /// <summary>
        /// Appends the record to the SRAM log; false when it was not stored.
        /// </summary>
        public static bool LogEventToSRAM(List<byte> log)
        {
            return SRAMAccess.Instance.WriteData(log);
        }

        private static void AddHeader(List<byte> record, Eventcatagory category, ushort description)
        {
            record.Add((byte)category);
            // The description takes 2 bytes.
            record.AddRange(BitConverter.GetBytes(description));
        }

        private static void AddText(List<byte> record, string text)
        {
            // Null is written as empty text, length byte 0.
            byte[] bytes = Encoding.Unicode.GetBytes(text ?? string.Empty);
            // The length is one byte, so at most 127 UTF-16 characters are kept.
            int length = Math.Min(bytes.Length, 254);
            record.Add((byte)length);
            record.AddRange(new ArraySegment<byte>(bytes, 0, length));
        }
    }
}
