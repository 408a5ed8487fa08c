/*
 * Keeps a set of objects, one per type, in a single encrypted file under a root directory. The
 * constructor decrypts the file and splits it into raw XML text per section. Pop deserializes a
 * section only when it is first asked for, and Push replaces it. Flush, which Dispose also calls,
 * rewrites the whole file from the deserialized objects and then the still-raw sections, so
 * sections never requested are kept unchanged. Every section name is the lower-cased simple type
 * name, and the same key is used by Pop, Push, IsExist and the file's headers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Melvovex.Container
{
    public class Container : IDisposable
    {
        /// <summary>
        /// Default file name, relative to the root directory.
        /// </summary>
        public const string CONTAINER_NAME = ".container.";

        private string _root;

        private string _containerName;

        /// <summary>
        /// Guards the two dictionaries in IsExist, Pop and Push.
        /// </summary>
        private object _lock = new object();

        /// <summary>
        /// Set when the constructor could not read an existing file. Flush then refuses to write,
        /// so that file is not replaced by an empty one. Delete clears the flag.
        /// </summary>
        private bool _popFailed;

        /// <summary>
        /// 読み込んだままの状態のコンテナ
        /// キーは「コンテナ名」（すべて小文字とする）
        /// </summary>
        private Dictionary<string, string> _originals = new Dictionary<string, string>();

        /// <summary>
        /// 取得または作成されたコンテナ
        /// キーは「コンテナ名」（すべて小文字とする）
        /// </summary>
        private Dictionary<string, object> _containers = new Dictionary<string, object>();

        /// <exception cref="ArgumentException"></exception>
        public Container(string root, string containerName = CONTAINER_NAME)
        {
            _root = root;
            _containerName = containerName;

            // A missing root throws. A missing container file inside the root is not an error:
            // InternalPop returns and the container starts empty.
            if (!Directory.Exists(root))
            {
                throw new ArgumentException("Directory not found.");
            }

            // Any failure while reading is swallowed, such as a CryptographicException from
            // decryption, malformed content or an I/O error. Both dictionaries are emptied so no
            // partial load remains, and the flag stops Flush from overwriting the file.
            try
            {
                InternalPop();
            }
            catch (Exception)
            {
                /*ignore.*/
                Logger.Warning($"Failed to pop container. [{_root}\\{_containerName}]");
                _originals.Clear();
                _containers.Clear();
                _popFailed = true;
            }
        }

        public void Dispose()
        {
            Flush();
        }

        /// <summary>
        /// Empties everything in memory and immediately writes a file with no sections. Clearing
        /// the failure flag lets later flushes write again.
        /// </summary>
        public void Delete()
        {
            _originals.Clear();
            _containers.Clear();
            _popFailed = false;

            try
            {
                InternalPush();
            }
            catch (Exception)
            {
                /*ignore.*/
                Logger.Warning($"Failed to push container. [{_root}\\{_containerName}]");
            }
        }

        /// <summary>
        /// Writes even when nothing changed, so every call rewrites the whole file.
        /// </summary>
        public void Flush()
        {
            if (_popFailed)
            {
                Logger.Warning($"Container was not loaded; skip push. [{_root}\\{_containerName}]");
                return;
            }

            try
            {
                InternalPush();
            }
            catch (Exception)
            {
                /*ignore.*/
                Logger.Warning($"Failed to push container. [{_root}\\{_containerName}]");
            }
        }

        /// <summary>
        /// True when the type's section exists either as a deserialized object or as raw text not
        /// yet read. Nothing is deserialized here.
        /// </summary>
        public bool IsExist<T>() where T : class, IContainerData
        {
            lock (_lock)
            {
                var name = typeof(T).Name.ToLower();
                if (!_containers.ContainsKey(name) && !_originals.ContainsKey(name))
                {
                    return false;
                }

                return true;
            }
        }

        public T Pop<T>() where T : class, IContainerData, new()
        {
            lock (_lock)
            {
                var name = typeof(T).Name.ToLower();

                // On the first request for a name, a raw section is deserialized and moved out of
                // _originals, so from then on it is written from the object. With no section, a
                // new default instance is created. Later calls return that same instance, so
                // changes made to it are saved by the next Flush.
                if (!_containers.ContainsKey(name))
                {
                    if (_originals.ContainsKey(name))
                    {
                        var xs = new XmlSerializer(typeof(T));
                        _containers.Add(name, xs.Deserialize(new StringReader(_originals[name])));
                        _originals.Remove(name);
                    }
                    else
                    {
                        _containers.Add(name, new T());
                    }
                }

                return (T) _containers[name];
            }
        }

        /// <summary>
        /// Removing the raw section keeps InternalPush from writing the old text next to the new
        /// object. The default instance added here is replaced by data on the next step, and the
        /// method returns true in every case.
        /// </summary>
        public bool Push<T>(T data) where T : IContainerData, new()
        {
            lock (_lock)
            {
                var name = typeof(T).Name.ToLower();

                if (!_containers.ContainsKey(name))
                {
                    if (_originals.ContainsKey(name))
                    {
                        _originals.Remove(name);
                    }

                    _containers.Add(name, new T());
                }

                _containers[name] = data;

                return true;
            }
        }

        /// <summary>
        /// Imports a file that uses the same encryption but has no section headers. Its whole
        /// decrypted text becomes one raw section, named after the part of the file name before the
        /// first dot; for example, "Settings.v1.dat" gives "settings". A missing file is ignored,
        /// and an existing raw section of that name is overwritten.
        /// </summary>
        public void Convert(string @file)
        {
            if (!File.Exists(Path.Combine(_root, file)))
            {
                return;
            }

            using (var crypto = new RijndaelManaged())
            {
                GenerateKeyIv(crypto.KeySize, crypto.BlockSize, out var key, out var iv);
                using (var decryptor = crypto.CreateDecryptor(key, iv))
                {
                    using (var fs = new FileStream(Path.Combine(_root, file), FileMode.Open))
                    {
                        using (var cs = new CryptoStream(fs, decryptor, CryptoStreamMode.Read))
                        {
                            using (var ms = new MemoryStream())
                            {
                                // Reads the decrypted stream in 1 KB chunks until Read returns 0.
                                // All plaintext is collected before it is decoded as UTF-8, so a
                                // multi-byte character is never split across chunks.
                                while (true)
                                {
                                    var data = new byte[1024];
                                    var len = cs.Read(data, 0, data.Length);
                                    if (len <= 0)
                                    {
                                        break;
                                    }

                                    ms.Write(data, 0, len);
                                }

                                using (var sr = new StringReader(new UTF8Encoding().GetString(ms.ToArray())))
                                {
                                    string line = string.Empty;
                                    string allLine = string.Empty;
                                    // Lines are trimmed and joined with no separator, which puts
                                    // the XML on one line.
                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        allLine += line.Trim();
                                    }

                                    var name = file.Split('.')[0].ToLower();
                                    if (_originals.ContainsKey(name))
                                    {
                                        _originals[name] = allLine;
                                    }
                                    else
                                    {
                                        _originals.Add(name, allLine);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void InternalPop()
        {
            var containerPath = Path.Combine(_root, _containerName);
            if (!File.Exists(containerPath))
            {
                return;
            }

            using (var crypto = new RijndaelManaged())
            {
                GenerateKeyIv(crypto.KeySize, crypto.BlockSize, out var key, out var iv);
                using (var decryptor = crypto.CreateDecryptor(key, iv))
                {
                    using (var fs = new FileStream(containerPath, FileMode.Open))
                    {
                        using (var cs = new CryptoStream(fs, decryptor, CryptoStreamMode.Read))
                        {
                            using (var ms = new MemoryStream())
                            {
                                while (true)
                                {
                                    var data = new byte[1024];
                                    var len = cs.Read(data, 0, data.Length);
                                    if (len <= 0)
                                    {
                                        break;
                                    }

                                    ms.Write(data, 0, len);
                                }

                                using (var sr = new StringReader(new UTF8Encoding().GetString(ms.ToArray())))
                                {
                                    string line = string.Empty;
                                    string name = string.Empty;
                                    string allLine = string.Empty;
                                    // The plaintext is a series of sections, each a "[name]"
                                    // header line followed by that section's XML lines. A header
                                    // closes the previous section before starting a new one. Lines
                                    // before the first header are dropped, and a repeated name
                                    // keeps the last section's text. For example, the lines
                                    // "[foo]", "<a>", " <b/>", "</a>", "[bar]" store foo as
                                    // "<a><b/></a>" and then start bar.
                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        if (line.StartsWith("[") && line.EndsWith("]"))
                                        {
                                            if (!string.IsNullOrEmpty(name))
                                            {
                                                if (_originals.ContainsKey(name))
                                                {
                                                    _originals[name] = allLine;
                                                }
                                                else
                                                {
                                                    _originals.Add(name, allLine);
                                                }

                                                allLine = string.Empty;
                                            }

                                            name = line.Trim('[');
                                            name = name.Trim(']');
                                            name = name.ToLower();
                                        }
                                        else if (!string.IsNullOrEmpty(name))
                                        {
                                            allLine += line.Trim();
                                        }
                                    }

                                    // Stores the final section, which has no following header to
                                    // close it.
                                    if (!string.IsNullOrEmpty(name))
                                    {
                                        if (_originals.ContainsKey(name))
                                        {
                                            _originals[name] = allLine;
                                        }
                                        else
                                        {
                                            _originals.Add(name, allLine);
                                        }

                                        allLine = string.Empty;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the file from scratch, since FileMode.Create truncates it. Each deserialized
        /// object is written as a header line followed by its XML, serialized with the object's
        /// runtime type. Each raw section is then written as its header and its one-line text,
        /// which is the layout InternalPop parses. The CryptoStream writes the final padding block
        /// when it is disposed, so the file is complete only after the using blocks close.
        /// </summary>
        private void InternalPush()
        {
            var containerPath = Path.Combine(_root, _containerName);
            using (var crypto = new RijndaelManaged())
            {
                /*Encryption.*/
                GenerateKeyIv(crypto.KeySize, crypto.BlockSize, out var key, out var iv);
                using (var encryptor = crypto.CreateEncryptor(key, iv))
                {
                    using (var fs = new FileStream(containerPath, FileMode.Create))
                    {
                        using (var cs = new CryptoStream(fs, encryptor, CryptoStreamMode.Write))
                        {
                            /*Write changes data.*/
                            foreach (var key2 in _containers.Keys)
                            {
                                var xs = new XmlSerializer(_containers[key2].GetType());
                                byte[] value = new UTF8Encoding().GetBytes("[" + key2 + "]" + Environment.NewLine);
                                cs.Write(value, 0, value.Length);
                                using (var writer = new MemoryStream())
                                {
                                    xs.Serialize(writer, _containers[key2]);
                                    var tmp = new UTF8Encoding().GetBytes(Environment.NewLine);
                                    writer.Write(tmp, 0, tmp.Length);
                                    value = writer.ToArray();
                                }

                                cs.Write(value, 0, value.Length);
                            }

                            /*Write original data.*/
                            foreach (var key2 in _originals.Keys)
                            {
                                byte[] value = new UTF8Encoding().GetBytes("[" + key2 + "]" + Environment.NewLine);
                                cs.Write(value, 0, value.Length);
                                value = new UTF8Encoding().GetBytes(_originals[key2] + Environment.NewLine);
                                cs.Write(value, 0, value.Length);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Derives the key and IV with PBKDF2 from fixed inputs, so every call yields the same
        /// bytes. That lets files written by InternalPush be read by InternalPop and Convert. The
        /// key and IV are consecutive bytes of one derivation stream: with RijndaelManaged's
        /// default 256-bit key and 128-bit block, the first 32 bytes are the key and the next 16
        /// are the IV.
        /// </summary>
        private void GenerateKeyIv(int keySize, int blockSize, out byte[] key, out byte[] iv)
        {
            var saltValue = new UTF8Encoding(false).GetBytes("PLACEHOLDER_SALT");
            using (var rfc2898 = new Rfc2898DeriveBytes("PLACEHOLDER_PASSWORD", saltValue))
            {
                rfc2898.IterationCount = 1000;
                key = rfc2898.GetBytes(keySize / 8);
                iv = rfc2898.GetBytes(blockSize / 8);
            }
        }
    }
}
