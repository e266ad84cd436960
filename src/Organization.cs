/*
 * Lets the user pick a contacts file and deserializes its JSON into Contacts, listing Organization
 * and Device as known types. It then links each device to organizations by DMR ID string. A
 * dismissed dialog yields Cancel, and any exception during the import yields Fail. OK is returned
 * only after both reading and linking finish. Number on both classes parses the DMR ID as
 * hexadecimal after its first two characters and caches the result.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

#endregion

internal sealed partial class ContactImporter {
    /// <summary>
    ///     加载通讯录文件
    /// </summary>
    public static ImportResult ImportContacts(ref Contacts contacts) {
        try {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = PathHelper.GetUserDataFolder();
            if (openFileDialog.ShowDialog() != DialogResult.OK) return ImportResult.Cancel;

            var path = openFileDialog.FileName;
            var json = new FileStream(path, FileMode.Open);
            var knownTypes = new List<Type>();
            knownTypes.Add(typeof (Organization));
            knownTypes.Add(typeof (Device));
            var ser = new DataContractJsonSerializer(typeof (Contacts),
                knownTypes);

            // The ref argument is replaced as soon as ReadObject succeeds, so if Associate then
            // throws, the caller already holds the new, partly linked object while Fail is
            // returned.
            contacts = (Contacts)ser.ReadObject(json);
            contacts.Associate();

            json.Close();
            return ImportResult.OK;
        } catch {
            return ImportResult.Fail;
        }
    }

    [DataContract]
    public class Contacts {
        /// <summary>
        ///     组织机构
        /// </summary>
        [DataMember(Name = "orgs")]
        public OrganizationList Organizations;

        /// <summary>
        ///     设备列表
        /// </summary>
        [DataMember(Name = "devices")]
        public DeviceList Devices;

        [DataMember(Name = "exportUser")]
        public string Supplier;

        [DataMember(Name = "exportTime")]
        public string Time;

        /// <summary>
        /// Devices and Organizations must be non-null. A failed lookup leaves Organization unset,
        /// and VirtualOrganizations is created only when the source ID array is present.
        /// </summary>
        public void Associate() {
            // 关联设备和机构
            foreach (var device in Devices) {
                // The main organization is looked up among non-virtual entries only.
                var org = Organizations.Find(device.OrganizationDmrID, false);
                if (org != null) device.Organization = org;

                // 关联设备和虚拟组织
                if (device.VirtualOrganizationsDmrID != null) {
                    device.VirtualOrganizations = new List<Organization>();
                    foreach (var vOrg in device.VirtualOrganizationsDmrID) {
                        // Virtual IDs match only entries whose VirtualMark is 1, and unmatched IDs
                        // are skipped.
                        org = Organizations.Find(vOrg, true);
                        if (org != null) device.VirtualOrganizations.Add(org);
                    }
                }
            }
        }
    }

    [DataContract]
    public class Device {
        /// <summary>
        ///     设备名称
        /// </summary>
        [DataMember(Name = "selfId")]
        public string Name;

        /// <summary>
        ///     连接ID
        /// </summary>
        [DataMember(Name = "dmrId")]
        public string DmrID;

        /// <summary>
        ///     主组织机构
        /// </summary>
        [DataMember(Name = "orgDmrId")]
        public string OrganizationDmrID;

        /// <summary>
        ///     虚拟组织机构
        /// </summary>
        [DataMember(Name = "virOrgsDmrId")]
        public string[] VirtualOrganizationsDmrID;

        /// <summary>
        ///     关联后的主机构内容
        /// </summary>
        public Organization Organization;

        /// <summary>
        ///     关联后的虚拟机构列表
        /// </summary>
        public List<Organization> VirtualOrganizations;

        private int number;

        /// <summary>
        ///     用于检查的连接ID
        /// </summary>
        public int Number {
            get {
                try {
                    // Skips two characters and reads the rest as hex, so "0x00A1" gives 161.
                    // Because zero also means "not cached", a zero result is parsed again on each
                    // read, and a null or non-hex ID returns 0.
                    if (number == 0) number = Convert.ToInt32(DmrID.Substring(2), 16);
                    return number;
                } catch {
                }
                return 0;
            }
        }
    }

    [DataContract]
    public class Organization {
        /// <summary>
        ///     组织机构名称
        /// </summary>
        [DataMember(Name = "orgShortName")]
        public string Name;

        /// <summary>
        ///     连接ID
        /// </summary>
        [DataMember(Name = "dmrId")]
        public string DmrID;

        /// <summary>
        ///     虚拟机构标志
        /// </summary>
        [DataMember(Name = "orgIsVirtual")]
        public int VirtualMark;

        private int number;

        public bool IsVirtual {
            // Only a mark of exactly 1 counts; 0, 2 or a missing field do not.
            get { return VirtualMark == 1; }
        }


        /// <summary>
        ///     用于检查的连接ID
        /// </summary>
        public int Number {
            get {
                try {
                    // Same parsing and caching as Device.Number.
                    if (number == 0) number = Convert.ToInt32(DmrID.Substring(2), 16);
                    return number;
                } catch {
                }
                return 0;
            }
        }
    }

    public enum ImportResult {
        OK,
        Cancel,
        Fail
    }

    public class OrganizationList : List<Organization> {
        /// <summary>
        ///     The first organization with this DMR ID whose virtual mark matches, or null.
        /// </summary>
        public Organization Find(string dmrId, bool isVirtual) {
            foreach (var org in this)
                if (org.DmrID == dmrId && org.IsVirtual == isVirtual) return org;
            return null;
        }
    }

    public class DeviceList : List<Device> {
    }
}
