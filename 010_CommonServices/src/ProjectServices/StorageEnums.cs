namespace CommonServices.ProjectServices
{
	/// <summary>
	/// Values of the structured storage API used when describing a stream.
	/// </summary>
	public enum STATFLAG
	{
		STATFLAG_DEFAULT = 0,
		STATFLAG_NONAME = 1
	}

	public enum STGTY
	{
		STGTY_STORAGE = 1,
		STGTY_STREAM = 2,
		STGTY_LOCKBYTES = 3,
		STGTY_PROPERTY = 4
	}

	public enum STGM
	{
		STGM_READ = 0x00000000,
		STGM_WRITE = 0x00000001,
		STGM_READWRITE = 0x00000002
	}

	public enum LOCKTYPE
	{
		LOCK_WRITE = 1,
		LOCK_EXCLUSIVE = 2,
		LOCK_ONLYONCE = 4
	}
}
