namespace Dialogs
{
	/// <summary>
	/// What an entry of the start dialog (ImportDialog) opens: a recent file, or a new document of a format.
	/// </summary>
	internal enum EntryKind
	{
		RecentFile,
		Format,
	}
}
