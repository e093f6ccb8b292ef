/*
 * Builds storage paths under local application data, preferring current names over older ones.
 */
using System;
using System.IO;

namespace Castaway.Host.Lan;

internal static class LanPaths
{
	internal static string Root =>
		Existing(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Castaway"),
			"LAN", "TesteLAN");
	internal static string Profile(string parent, string id) =>
		Existing(parent, id + ".profile.json", id + ".perfil.json");
	internal static string Existing(string parent, string current, string legacy)
	{
		string modern = Path.Combine(parent, current);
		string old = Path.Combine(parent, legacy);
		// The legacy path is used only when it exists and the modern one does not, so new files
		// get the current name.
		return !Path.Exists(modern) && Path.Exists(old) ? old : modern;
	}
}
