/*
 * Shared enumerations for alert levels, talkgroup and location display formats, firmware update
 * stages, database levels, file kinds, message IDs and levels, and radio system types. Only
 * ItemType sets values explicitly, so every other member's integer is its zero-based position, and
 * inserting or reordering members shifts every later value.
 */
using System;

namespace HomePatrol_Sentinel
{
	public enum DuplicateAlert { NoProblem, Warning, Error }

	public enum EdcTgidFormat { Afs, Dec }

	/// <summary>
	/// Values run 0 to 7 in declaration order, so Complete is the largest and any integer
	/// comparison between stages follows this order.
	/// </summary>
	public enum FirmUpdateStage
	{
		CheckingServer,
		DownloadingScn,
		DownloadingWifi,
		DownloadingHelp,
		WritingScn,
		WritingWifi,
		WritingHelp,
		Complete
	}

	public enum GroupTypes { CGroup, TGroup, LGroup, Site, UGroup }

	public enum Gui3state { Disable, Enable, Invisible }

	public enum ID_TYPE
	{
		StateId,
		CountyId,
		AgencyId,
		TrunkId,
		CGroupId,
		CFreqId,
		SiteId,
		TFreqId,
		TGroupId,
		Tid,
		CountryId,
		UGroupId,
		UnitId,
		LGroupId,
		SrchId,
		SameId,
		ToneOutId,
		BandId,
		/// <summary>
		/// MaxId is 18, the number of members declared before it, so it can serve as a count of ID
		/// kinds only while new kinds are added above it.
		/// </summary>
		MaxId
	}

	/// <summary>
	/// Display and Description are aliases of Fixed, all with value 0, so comparisons and ToString
	/// cannot tell them apart; Input is 1, List 2, Checked 3 and Button 4.
	/// </summary>
	public enum ItemType { Fixed, Input, List, Checked, Button, Display = Fixed, Description = Fixed }

	public enum LocFormat { Dms, Deg }

	public enum LocTypes { Circle, Rectangles }

	public enum MotTgidFormat { Decimal, Hex }

	public enum NxdnTgidFormat { NEXEDGE, IDAS }

	public enum SDBN_LEVEL { Database, Root, System, Department, Channel }

	public enum SntlFileType
	{
		MasterHpdb,
		HomePatrol_Info,
		Profile_Config,
		Hpdb_Config,
		Hpdb_Avoid,
		Hpdb_Data,
		Favorites_Config,
		Favorites_Data,
		UserDb_Data,
		Discovery_Config
	}

	/// <summary>
	/// FirstStartupMessage is 0 and each later member is one more, so OverLimit_Frequencies, the
	/// last, is 88.
	/// </summary>
	public enum SntlMsgId
	{
		FirstStartupMessage,
		ErrorMultipleExec,
		ErrorStartupDB,
		InvalidFavoriteSystemType,
		ConfirmRestoreSetting,
		ConfirmRestoreSetting2nd,
		ConfirmDeleteFavoriteList,
		ConfirmEraseWriteFavorites,
		CompleteWritingToHp,
		CompleteReadingFormHp,
		CompleteRestoreHp,
		CompleteUpdateFirm375,
		CompleteUpdateFirm376,
		CompleteUpdateHpdb,
		NoInputedProfileName,
		ExistProfileName,
		InvalidCharForProfileName,
		NoInputedFavoriteListName,
		ExistFavoriteListName,
		NoInputedLoactionName,
		ExistLoactionName,
		OverLimit,
		OverLength,
		OverFaveListDownload,
		FailureRestoreSd,
		FailureWriteToHp,
		FailureReadFromHp,
		FailureUpdateFirm,
		FailureUpdateHpdb,
		FailureReconstructHPDB,
		FailureLoadProfile,
		FailureLoadHpdb,
		FailureLoadFaveList,
		FailureSaveProfile,
		FailureSaveHpdb,
		FailureSaveFaveList,
		InvalidAscii,
		CurrentFirmNewest,
		CurrentDbNewest,
		LowDiskSpace,
		NotFoundZip,
		FailureCreateFaveList,
		FailureCopyFaveList,
		FailureRenameFaveList,
		FailureRemoveFaveList,
		FailureDeleteProfile,
		FailureMoveUserFolder,
		ErrorSubfolder,
		ReservedName,
		FailureCreateNew,
		FailureSave,
		FailureAppend,
		FailureRemove,
		InvalidFrequency,
		InvalidTgid,
		ErrorNonSelectedCell,
		ErrorPasteFormat,
		BigFavoritesList,
		FailurePaste,
		FailureCopy,
		FailureOperation,
		NotImplement,
		FailureLoadDiscover,
		FailureSaveDiscover,
		CompleteImportHpe,
		CompleteExportHpe,
		FailureImportHpe,
		FailureExportHpe,
		Duplicated_GlobalAvoids,
		InvalidChar_CollectionName,
		InvalidChar_SessionName,
		NoInputed_dclCollectionName,
		NoInputed_CollectionName,
		NoInputed_SessionName,
		Exist_CollectionName,
		Exist_SessionName,
		CompleteCopyToClipboard,
		FailureLoadDiscoveryLog,
		FailureSaveDiscoveryLog,
		CompleteAddChannelsonRange,
		FailureAddChannelsonRange,
		CompleteExptortKml,
		FailureExptortKml,
		FailureGoogleEarth,
		FailureTooBigFile,
		OverDownLoadListsWriteHp,
		ConfirmRemoveAllFrequencies,
		ErrorNonSelectedFrequency,
		OverLimit_Frequencies
	}

	public enum SntlMsgLevel { Information, Confirm, Warning, Error }

	/// <summary>
	/// Values run from P25Standard = 0 to Analog = 12 in declaration order.
	/// </summary>
	public enum SystemTypes
	{
		P25Standard,
		P25X2_TDMA,
		P25OneFrequency,
		Motorola,
		MotoTrbo,
		DmrOneFrequency,
		NxdnTrunk,
		NxdnOneFrequency,
		Edacs,
		Ltr,
		Conventional,
		Provoice,
		Analog
	}
}
