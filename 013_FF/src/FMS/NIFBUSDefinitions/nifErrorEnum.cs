namespace FF.FMS.NIFBUSDefinitions
{
    /// <summary>
    /// Values equal the int return codes of the native calls, so a result can be cast to this type
    /// directly; success is 0 and every failure is negative.
    /// </summary>
    [System.Serializable]
    public enum nifErrorEnum
    {
         /// <summary>
         /// The only non-negative value, so a test for ret == 0 is the same as a test for success.
         /// </summary>
         E_OK = 0,                          /* OPERATION WAS SUCCESSFULL. */
         E_INVALID_DESCRIPTOR = -1,         /* INVALID OBJECT OR DEVICE DESCRIPTOR */
         E_NOT_FOUND = -2,                  /* AN OBJECT WITH THE SPECIFIED INDEX OR TAG NOT FOUND. */
         E_MULTIPLE = -3,                   /* MULTIPLE OBJECTS HAVE THE SAME TAG: NON-UNIQUE TAGS  */
         E_TIMEOUT = -4,                    /* THE OPERATION COULD NOT COMPLETE IN TIME (TIMEOUT) */
         E_BAD_ARGUMENT = -5,               /* ONE OF THE ARGUMENTS IN THE CALL IS NOT VALID */
         E_RESOURCES = -6,                  /* ONE ORE MORE RESOURCES WE NEEDED ARE INSUFFICIENT */
         /// <summary>
         /// According to this error's own description, the object is left unchanged, so the call
         /// can be repeated with a larger buffer.
         /// </summary>
         E_BUF_TOO_SMALL = -7,              /* THE BUFFER IS TOO SMALL.  NO CHANGES TO OBJECT */
         E_CONFIG_ERROR = -8,               /* AN INVALID OPERATION SEQUENCE WAS REQUESTED */
         E_SYMBOL_FILE_NOT_FOUND = -9,      /* FILE NAME IS INVALID OR FILE DOES NOT EXIST. */
         E_CONCURRENCY_FULL =  -10,         /* ALL SEGMENTS OF TH NM SERVER USED.  CANNOT OPEN ANOTHER  */
         /// <summary>
         /// According to this error's own description, the operation may be attempted again.
         /// </summary>
         E_COMM_ERROR = -11,                /* COMMUNICATION ERROR OCCURED.  THE OPERATION MAY BE REATTEMPTED */
         /// <summary>
         /// The descriptor refers to something already closed and has to be opened again before
         /// further use.
         /// </summary>
         E_OBSOLETE_DESC = -12,             /* AN OBJECT HAIS ALREADY CLOSED OR THE OBJECT. */
         E_SERVER_NOT_RESPONDING = -13,     /* NM SERVER FAILED TO RESPOND BECAUSE HUNG, NONEXISTENT, ETC. */
         E_OBSOLETE_DEVICE = -14,           /* A DEVICE HAIS ALREADY CLOSED OR THE OBJECT. */
         E_VCR_FULL = -15,                  /*  DEVICE VCR LIST IS FULL */
         E_LINKAGE_FULL = -16,              /* DEVICE LINKAGEEXTENSION LIST IS FULL */
         E_TREND_FULL = -17,                /* DEVICE TREND LIST IS FULL */
         E_DEVICE_NOT_CLEARED = -18,        /*  DEVICE IS NOT BEING CLEARED */
         E_PUB_VCR_NOT_CONFIGURED = -19,    /* PUBLISHER VCR INDEX IS EMPTY.  CONNOT OPEN LINK */
         E_LAS_SCHED_FULL = -20,            /* DEVICE'S LAS SCHEDULE LIST IS FULL */
         E_FB_SCHED_FULL = -21,             /* DEVICE' FUNCTION BLOCK SCHEDULE LIST IS FULL */
         E_DEVICE_IS_NOT_MASTER = -22,      /* DEVICE IS NOT BECOMING LINK MASTER */
         E_SCHED_NOT_IN_DEVICE = -23,       /* DEVICE DOES NOT HAVE THAT EXECUTION SCHEDULE OBJECT   */
         E_DD_LOOKUP_FAILED = -24,          /* DEVICE DESCRIPTION LOOKUP WAS AN ERROR */
         E_DD_LOAD_FAILED = -25,            /* FAILURE TO LOAD DD */
         E_DD_TYPE_UNSUPPORTED = -26,       /*  DD HAS UNSUPPORTED VARIABLE TYPE */
         E_ORDINAL_NUM_OUT_OF_RANGE = -27,  /* INVALID ORDINAL NUMBER ON READ/WRITE */
         E_SM_NOT_OPERATIONAL = -28,        /* SM IS NOT IN OPERATIONAL STATE */
         E_SM_NOT_INITIALIZED = -29,        /* SM IS NOT IN INITIALIZED STATE */
         E_OBJECT_UNDEFINED = -30,          /* READ NOT POSSIBLE, OBJECT WAS NOT DEFINED */
         E_DEVICE_OUT_OF_MEMORY = -31,      /* OBJECT CAN'T BE LOADED, DEVICE HAS INSUFFICIENT MEMORY */
         E_OBJECT_STATE_CONFLICT = -32,     /* OBJECT CANT PERFORM THAT ACTION IN CURRENT STATE */
         E_ILLEGAL_PARAMETER = -33,         /* SPECIFIED PARAMETER IN READ/WRITE IS ILLEGAL */
         E_OBJECT_ACCESS_DENIED = -34,      /* PARAMETER IS READ/WRITE DENIED IN GIVEN MODE */
         E_OBJECT_ACCESS_UNSUPPORTED = -35, /* PARAMETER TYPE IS NOT SUPPORTED BY DEVICE */
         E_ACC_ELEM_UNSUPPORTED = -36,      /* LOW LEVEL ACCESS IMPOSSIBLE, ELEMENT NOT AVAILABLE */
         E_PARAMETER_CHECK = -37,           /*  REQUESTED DATA VIOLATES DEVICE'S RULES */
         /// <summary>
         /// Returned when the length of data is not known until after it has been read.
         /// </summary>
         E_EXCEED_LIMIT = -38,              /* CAN'T READ DATA IF WE DON'T KNOW HOW LONG IT WILL BE UNTIL WE'VE READ IT */
         E_WRONG_MODE_FOR_REQUEST = -39,    /* PARAMETER NOT WRITABLE BECAUSE DEVICE MODE IS NOT RIGHT */
         E_WRITE_IS_PROHIBITED = -40,       /* DEVICE REJECTED OBJECT WRITE, PROBABLY WRITE LOCK IS SET */
         E_DATA_NEVER_WRITABLE = -41,       /* NO CHANCE TO WRITE DATA, PROBABLY PARAMETER IS OF DISPLAY CLASS */
         E_BLOCK_INSTANTIATE_FAILURE = -42, /* EXCEED MAXIMUM NUMBER OF BLOCKS SUPPORTED BY THE DEVICE */
         E_BLOCK_DELETE_FAILURE = -43,      /* TRY TO DELETE NON-EXISTENT BLOCK */
         E_ALARM_ACKNOWLEDGED = -44,        /* ACKNOWLEDGE ALARM FOR OBJECT WITH NO OUTSTANDING ALARMS*/
         E_SERVER_CONNECTION_LOST = -45,    /* LOST CONNECTION TO SERVER, POSSIBLY NOT RUNNING*/
         E_OTHER = -46,                     /* DEVICE RESPONSE REPORTS OTHER UNKNOWN ERROR*/
         E_BAD_DEVICE_DATA = -47,           /* BAD DATA FOUND IN A STANDDARD DEVICE OBJECT AND CANNOT BE READ */
         E_TOO_MANY_ENTRIES_SPECIFIED = -48,/* DEVICE OBJECT ENTRY COUNT EXCEEDED MAX FOR THE DEVICE*/
         E_PARTIAL_CONFIG = -49,            /* SOME OF THE DEVICE OBJECTS HAVE NOT BEEN CONFIGURED*/
         /// <summary>
         /// The device structure has changed, so earlier block and object lists may be stale and
         /// must be read again.
         /// </summary>
         E_DEVICE_CHANGED = -50,            /* THE DEVICE HAS CHANGED IT'S STRUCTURE, NEED TO REVALIDATE IT*/
         E_OBSOLETE_BLOCK = -51,            /* THE BLOCK DESCRIPTOR IS INVALID */
         E_APPLICATION_UNREACHABLE = -52,   /* THE COMMAND IS VALID FOR THE CONNECTED DEVICE/VFD BUT THE REQIRED APPLICATION CAN NOT BE REACHED */
         /// <summary>
         /// The same rule as for E_DEVICE_CHANGED, applied to the virtual field device.
         /// </summary>
         E_VFD_CHANGED = -53,               /* THE VFD HAS CHANGED IT'S STRUCTURE, NEED TO REVALIDATE IT*/
         /// <summary>
         /// According to this error's own description, another request may still be active when
         /// this is returned.
         /// </summary>
         E_NETWORK_DISTURBED = -54,         /* A NETWORK ERROR HAS OCCURED, POSSIBLY ANOTHER REQUEST IS STILL ACTIVE */
         E_METHOD_ALREADY_EXECUTING = -55,  /* A PREVIOUS METHOD EXECUTION IS STILL OUTSTANDING */
         E_RUNTIME_ERROR = -56,             /* A THREAD EXCEPTION HAS OCCURRED */
         E_BUF_TOO_LARGE = -57,             /* SEND OR RECEIVE BUFFER HAS EXCEEDED THE MAXIMUM */
         E_ASSEMBLY_OBJECT_FULL = -58,      /* AN ASSEMBLY OBJECT CANNOT HOLD ANOTHER PARAMETER */
         E_INVALID_INTERFACE = -59,         /* THE INTERFACE CANNOT OPEN SPECIFIED DEVICE ID */
         /// <summary>
         /// Codes run down one step at a time from -1 to -60, so any new code has to keep them
         /// unique.
         /// </summary>
         E_ACTION_OBJECTS_UNSUPPORTED = -60,/* THERE ARE NO ACTION OBEJCTS THAT ARE SUPPORTED */

    }
}
