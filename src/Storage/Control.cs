/*
 * Static file helpers for the storage layer, with BinaryFormatter save and load of whole objects
 * and raw byte writes. There is also file and directory deletion, plus zipping and unzipping of a
 * directory's .bin files. Save reports failures through an ErrorCode. Load, Remove and
 * RemoveDirectory log exceptions and swallow them. Write, Compress and Decompress let exceptions
 * propagate to the caller.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;

namespace Mystic.Storage {
	public class Control {

        static public ErrorCode Save<T>( T data, string path) where T : class
        {
			FileInfo fileInfo = new FileInfo(path);
			try {
                // Creating the parent directory first lets File.Create succeed for a path whose
                // folders do not exist yet. Only IOException is caught here.
                fileInfo.Directory.Create();
            }
            catch (IOException e)
            {
                Debug.Log(e.Message);
                return ErrorCode.IO;
            }

			BinaryFormatter bf = new BinaryFormatter();
			FileStream stream = null;
			try {
                // File.Create truncates any existing file, so a save fully replaces the previous
                // contents.
                stream = File.Create (path);
				bf.Serialize (stream, data);
				stream.Close ();
                return ErrorCode.Success;
            }
            catch (UnauthorizedAccessException e)
            {
                Console.Write(e.Message);
                return ErrorCode.Unauthorized;
            }
            catch (ArgumentNullException e)
            {
                Console.Write(e.Message);
                return ErrorCode.ArgumentNull;
            }
            catch (ArgumentException e)
            {
                Console.Write(e.Message);
                return ErrorCode.Argument;
            }
            catch (PathTooLongException e)
            {
                Console.Write(e.Message);
                return ErrorCode.PathTooLong;
            }
            catch (DirectoryNotFoundException e)
            {
                Console.Write(e.Message);
                return ErrorCode.DirectoryNotFound;
            }
            catch (IOException e)
            {
                Console.Write(e.Message);
                return ErrorCode.IO;
            }
            catch (NotSupportedException e)
            {
                Console.Write(e.Message);
                return ErrorCode.NotSupported;
            }
            finally
            {
                // The finally block closes the stream on every path, including after the earlier
                // Close on success.
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

		static public void Write(byte[] data, string path) {
            FileInfo fileInfo = new FileInfo(path);
            // Unlike Save, Write has no error handling, so exceptions reach the caller.
            fileInfo.Directory.Create();

            File.WriteAllBytes(path, data);
        }

        static public T Load<T>( string path)  where T : class {
			if (File.Exists (path)) {
				try {
					FileInfo fi = new FileInfo(path);
					// A zero-length file is treated like a missing one and yields null rather than
					// a deserialization error.
					if (fi.Length > 0) {
						BinaryFormatter bf = new BinaryFormatter ();
						using (FileStream stream = File.Open (path, FileMode.Open)) {
							stream.Seek(0, SeekOrigin.Begin);
							// The "as" cast yields null when the stored object is not a T, so a
							// type mismatch looks the same as a missing file.
							var data = bf.Deserialize(stream) as T;
							stream.Close ();
							return data;
						}
					}
				} catch (Exception e) {
					Debug.Log (e.ToString());
				}
			}
			return null;
		}

        static public void Remove(string path)
        {
            try
            {
                File.Delete(path);
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
            }
        }

        static public void RemoveDirectory(string path)
        {
            try
            {
                // The true argument deletes the directory's whole contents recursively.
                Directory.Delete(path, true);
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
            }
        }

        static public string Compress(string path)
        {
            DirectoryInfo directorySelected = new DirectoryInfo(path);
            if (!directorySelected.Exists)
            {
                return null;
            }

            // The archive is written beside the directory, so "dir" produces "dir.zip".
            string result = path + ".zip";
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                foreach (FileInfo fileToCompress in directorySelected.GetFiles())
                {
                    // Only top-level files ending in .bin are included. Subdirectories and other
                    // extensions are skipped.
                    if (fileToCompress.Extension == ".bin")
                    {
                        // The empty directory argument puts each file at the archive root, without
                        // its folder path.
                        zip.AddFile(fileToCompress.FullName, string.Empty);
                    }
                }

                zip.Save(result);
            }

            return result;
        }

        static public void Decompress(string zipPath, string unzipPath, bool removeZip = true)
        {
            // zipPath is the base path without the extension, matching what Compress was given.
            // Passing "dir" reads "dir.zip".
            string fullZipPath = zipPath + ".zip";
            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(fullZipPath))
            {
                zip.ExtractAll(unzipPath);
            }

            if (File.Exists(fullZipPath))
            {
                // The archive is deleted only after ExtractAll has returned, so a failed
                // extraction leaves the zip in place.
                if (removeZip)
                {
                    File.Delete(fullZipPath);
                }
            }
        }
	}
}
