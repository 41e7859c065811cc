using System.Collections.Generic;

/// <summary>
/// The half of Wheelspedia that fills Database; no entries yet.
/// </summary>
public partial class Wheelspedia
{
	void LoadEntries()
	{
		Database = new List<WheelspediaEntry>();
	}
}
