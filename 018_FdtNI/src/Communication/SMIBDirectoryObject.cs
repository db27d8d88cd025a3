/*
 * Decodes a 40-byte directory block into twenty 16-bit values. Each value is stored most
 * significant byte first and swapped into a reused 2-byte array before BitConverter reads it.
 * After the first four header values, the values come in pairs: a starting index followed by a
 * count for that section. Once everything is parsed, the constructor derives IsMultiDomain from
 * the last count. All the work happens in the constructor, and every property returns a value
 * fixed there.
 */
using System;
using System.Collections.Generic;

namespace Fdt.NI.Communication
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SMIBDirectoryObject
    {
        /// <summary>
        /// m_buffer is the caller's array, kept by reference. Every other field is a decoded copy
        /// that later writes to that array do not change.
        /// </summary>
        readonly byte[] m_buffer;
        readonly ushort m_reserved;
        readonly ushort m_directoryRevisionNumber;
        readonly ushort m_numberOfDirectryObjects;
        readonly ushort m_totalNumberOfDirectoryEntries;
        readonly ushort m_directoryIndexOfFirstCompositeListRef;
        readonly ushort m_numberOfCompositeListRef;
        readonly ushort m_smAgentStartingOdIndex;
        readonly ushort m_numberOfSMAgentObjects;
        readonly ushort m_syncAndSchedulingStartingOdIndex;
        readonly ushort m_numberOfSyncAndSchedulingObjects;
        readonly ushort m_addressAssignmentStartingOdIndex;
        readonly ushort m_numberOfAddressAssignmentObjects;
        readonly ushort m_VFDListStartingOdIndex;
        readonly ushort m_numberOfVFDListObjects;
        readonly ushort m_FBScheduleStartingOdIndex;
        readonly ushort m_numberOfFBScheduleObjects;
        readonly ushort m_softwareDownloadStartingOdIndex;
        readonly ushort m_numberOfSoftwareDownloadObjects;
        readonly ushort m_ListOfSoftwareDownloadDomainDescrStartingOdIndex;
        readonly ushort m_NumberOfSoftwareDownloadDomainDescriptorObjects; 
        /// <summary>
        /// Set only in the constructor, from the count of domain descriptor objects.
        /// </summary>
        private bool _isMultiDomain;
        /// <summary>
        /// Value k, counting from 0, occupies offsets 2k and 2k+1. The final count therefore sits
        /// at 38–39, and the buffer must hold 40 bytes or parsing throws. Extra bytes are ignored.
        /// </summary>
        public SMIBDirectoryObject(byte[] buffer) 
        {
            m_buffer = buffer;

            int offset = 0;
            // One 2-byte array serves every read. Both slots are overwritten each time, so no
            // value carries into the next; bytes 0x00 0x10 give 16 on a little-endian machine.
            byte[] temp = new byte[2];

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_reserved = BitConverter.ToUInt16(temp, 0);
            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_directoryRevisionNumber = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            // Offsets 4–5 hold the number of directory objects and 6–7 the total directory
            // entries. Both counts are stored as read and never checked against each other.
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_numberOfDirectryObjects = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_totalNumberOfDirectoryEntries = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            // Offsets 8–9 and 10–11 hold the composite list reference position and count. They are
            // stored without reading any list.
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_directoryIndexOfFirstCompositeListRef = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_numberOfCompositeListRef = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            // From here on, each section is a start index followed by a count: SM agent at 12–15,
            // sync and scheduling at 16–19, address assignment at 20–23, VFD list at 24–27, FB
            // schedule at 28–31, software download at 32–35, and the domain descriptor list at
            // 36–39.
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_smAgentStartingOdIndex = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_numberOfSMAgentObjects = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            //Index 9
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_syncAndSchedulingStartingOdIndex = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_numberOfSyncAndSchedulingObjects = BitConverter.ToUInt16(temp, 0);

            offset += 2;
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_addressAssignmentStartingOdIndex = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_numberOfAddressAssignmentObjects = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_VFDListStartingOdIndex = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_numberOfVFDListObjects = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_FBScheduleStartingOdIndex = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_numberOfFBScheduleObjects = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            // The software download pair is kept apart from the domain descriptor pair that
            // follows; only the latter feeds IsMultiDomain.
            m_softwareDownloadStartingOdIndex = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_numberOfSoftwareDownloadObjects = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_ListOfSoftwareDownloadDomainDescrStartingOdIndex = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            // This last read touches offset 39, the highest byte used. No offset advance follows
            // because nothing else is parsed.
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];
            m_NumberOfSoftwareDownloadDomainDescriptorObjects = BitConverter.ToUInt16(temp, 0);

            // More than one domain descriptor object marks the block as multidomain: a count of 3
            // gives true, while 0 and 1 both give false.
            if (m_NumberOfSoftwareDownloadDomainDescriptorObjects > 1)
            {
                _isMultiDomain = true;
            }
            else
            {
                _isMultiDomain = false;
            }
        }

        /// <summary>
        /// The setter has an empty body, so assigning OriginalBuffer leaves it unchanged.
        /// </summary>
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Original buffer")]
        public byte[] OriginalBuffer { get { return m_buffer; } set { } }

        /// <summary>
        /// Each property below returns a field fixed by the constructor; Category and Description
        /// are what property-grid style viewers read to label them.
        /// </summary>
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Reserved")]
        public ushort Reserved { get { return m_reserved; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Directory Revision Number")]
        public ushort DirectoryRevisionNumber { get { return m_directoryRevisionNumber; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Number of Directory Objects")]
        public ushort NumberofDirectryObjects { get { return m_numberOfDirectryObjects; } }

        
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Total Number of Directory Entries")]
        public ushort TotalNumberOfDirectoryEntries { get { return m_totalNumberOfDirectoryEntries; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Directory Index of First Composite List Reference")]
        public ushort DirectoryIndexListOfFirstCompositeListRef { get { return m_directoryIndexOfFirstCompositeListRef; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Number of Composite List References")]
        public ushort numberOfCompositeListRef { get { return m_numberOfCompositeListRef; } }

        

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("SM Agent Starting OD Index")]
        public ushort SmAgentStartOdInd { get { return m_smAgentStartingOdIndex; } }


        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Number of SM Agent Objects")]
        public ushort NumberOfSMAgentObjects { get { return m_numberOfSMAgentObjects; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Sync And Scheduling Starting Od Index")]
        public ushort SyncAndSchedulingStartingOdIndex { get { return m_syncAndSchedulingStartingOdIndex; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Number Of Sync And Scheduling Objects")]
        public ushort NumberOfSyncAndSchedulingObjects { get { return m_numberOfSyncAndSchedulingObjects; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Address Assignment Starting Od Index")]
        public ushort AddressAssignmentStartingOdIndex { get { return m_addressAssignmentStartingOdIndex; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Number Of Address Assignment Objects")]
        public ushort NumberOfAddressAssignmentObjects { get { return m_numberOfAddressAssignmentObjects; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("VFD List Starting Od Index")]
        public ushort VFDListStartingOdIndex { get { return m_VFDListStartingOdIndex; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Number Of VFD List Objects")]
        public ushort NumberOfVFDListObjects { get { return m_numberOfVFDListObjects; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("FB Schedule Starting Od Index")]
        public ushort FBScheduleStartingOdIndex { get { return m_FBScheduleStartingOdIndex; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Number Of FB Schedule Objects")]
        public ushort NumberOfFBScheduleObjects { get { return m_numberOfFBScheduleObjects; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Software Download Starting Od Index")]
        public ushort SoftwareDownloadStartingOdIndex { get { return m_softwareDownloadStartingOdIndex; } }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Number Of Software Download Objects")]
        public ushort NumberOfSoftwareDownloadObjects { get { return m_numberOfSoftwareDownloadObjects; } }

        /// <summary>
        /// Start index of the domain descriptor list, taken from offsets 36–37.
        /// </summary>
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("List Of Software Download Domain Descr Starting Od Index")]
        public ushort ListOfSoftwareDownloadDomainDescrStartingOdIndex { get { return m_ListOfSoftwareDownloadDomainDescrStartingOdIndex; } }

        /// <summary>
        /// Taken from offsets 38–39; this is the value that decides IsMultiDomain.
        /// </summary>
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Number Of Software Download Domain Descriptor Objects")]
        public ushort NumberOfSoftwareDownloadDomainDescriptorObjects { get { return m_NumberOfSoftwareDownloadDomainDescriptorObjects; } }

        /// <summary>
        /// Unlike the other properties, this one has no Category or Description attribute, so a
        /// property grid lists it without a description, under the grid's default category.
        /// </summary>
        public bool IsMultiDomain
        {
            get { return _isMultiDomain; }
        }
    }
}
