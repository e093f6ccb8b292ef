/*
 * Migrates an installation folder in place. It renames the old key file and profile folder,
 * deletes files listed in an embedded manifest whose SHA-256 still matches, and then removes
 * folders left empty. Every change goes through Reset, so an IO or access failure is logged and
 * the remaining steps still run, and each touched path is first checked not to be a reparse point.
 */
namespace Castaway.Host;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

static class PcInstallation
{
    internal static void Upgrade(string root)
    {
        root = Path.GetFullPath(root);
        string oldKeys = Path.Combine(root, "Teclas.ini"), keys = Path.Combine(root, "Keys.ini");
        // The rename only happens when the new name does not exist yet, so an existing Keys.ini is
        // not overwritten.
        if (!File.Exists(keys) && File.Exists(oldKeys))
        {
            Reset(() => { if (Stable(oldKeys)) { File.Move(oldKeys, keys); } });
        }

        string oldProfiles = Path.Combine(root, "Perfis"), profiles = Path.Combine(root, "Profiles");
        if (!Directory.Exists(profiles) && Directory.Exists(oldProfiles))
        {
            Reset(() => { if (Stable(oldProfiles)) { Directory.Move(oldProfiles, profiles); } });
        }

        using StreamReader reader = new(typeof(PcInstallation).Assembly.GetManifestResourceStream("Castaway.RetiredV28")!);
        HashSet<string> directories = [], vanished = [];
        // Each manifest line is a 64-character hex hash, one separator character, and then a path
        // relative to root that uses '/'.
        while (reader.ReadLine() is { } line)
        {
            string name = line[65..];
            int slash = name.IndexOf('/');
            if (slash >= 0)
            {
                string directory = name[..slash];
                // A missing top-level folder is remembered, so later lines under it skip the
                // existence check.
                if (vanished.Contains(directory))
                {
                    continue;
                }

                if (!Directory.Exists(Path.Combine(root, directory)))
                {
                    _ = vanished.Add(directory);
                    continue;
                }
            }

            string path = Path.Combine(root, name);
            if (File.Exists(path))
            {
                Reset(() =>
                {
                    string folder = root;
                    // Each path segment from root down to the file must not be a reparse point;
                    // otherwise nothing is deleted.
                    foreach (string part in name.Split('/'))
                    {
                        folder = Path.Combine(folder, part);
                        if (!Stable(folder))
                        {
                            return;
                        }
                    }

                    using (FileStream file = File.OpenRead(path))
                    {
                        // A file is deleted only if its content still hashes to the listed value,
                        // so edited files are kept.
                        if (!Convert.ToHexString(SHA256.HashData(file)).Equals(line[..64], StringComparison.OrdinalIgnoreCase))
                        {
                            return;
                        }
                    }

                    File.Delete(path);
                    // For files under Codigo/ and Licencas/, every ancestor folder is recorded for
                    // the cleanup below.
                    if (name.StartsWith("Codigo/", StringComparison.Ordinal) || name.StartsWith("Licencas/", StringComparison.Ordinal))
                    {
                        for (string? parent = Path.GetDirectoryName(name); !string.IsNullOrEmpty(parent); parent = Path.GetDirectoryName(parent))
                        {
                            _ = directories.Add(Path.Combine(root, parent));
                        }
                    }
                });
            }
        }

        // Longest paths come first, so a child folder is removed before its parent is checked for
        // emptiness. Only empty folders that are not reparse points are deleted.
        foreach (string directory in directories.OrderByDescending(static d => d.Length))
        {
            Reset(() => { if (Stable(directory) && !Directory.EnumerateFileSystemEntries(directory).Any()) { Directory.Delete(directory); } });
        }
    }

    /// <summary>
    /// A missing path throws here, and Reset catches that as an IOException.
    /// </summary>
    internal static bool Stable(string path) => (File.GetAttributes(path) & FileAttributes.ReparsePoint) == 0;

    /// <summary>
    /// Runs one change and logs IO and access errors to standard error; any other exception
    /// propagates.
    /// </summary>
    internal static void Reset(Action change)
    {
        try
        {
            change();
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException)
        {
            Console.Error.WriteLine($"[Upgrade] {exception.Message}");
        }
    }
}
