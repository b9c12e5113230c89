/*
 * Two small path records. MusicFilePathClass pairs a source and a destination path for one copy,
 * and FilePathClass holds one path with a size and compares by value. Each has a copy constructor
 * that copies every property one by one.
 */
using System;

namespace AFTransfer
{
    public class MusicFilePathClass
    {
        public MusicFilePathClass()
        {
            this.SrcPath = "";
            this.DstPath = "";
            this.FileSize = 0;
        }

        /// <summary>
        /// Strings are immutable, so the new instance shares nothing that can change with the
        /// original.
        /// </summary>
        public MusicFilePathClass(MusicFilePathClass mfpc)
        {
            this.SrcPath = mfpc.SrcPath;
            this.DstPath = mfpc.DstPath;
            this.FileSize = mfpc.FileSize;
        }

        ~MusicFilePathClass() { }

        public string SrcPath { get; set; }

        public string DstPath { get; set; }

        public long FileSize { get; set; }

    }

    public class FilePathClass
    {
        public FilePathClass()
        {
            this.Path = "";
            this.FileSize = 0;
        }

        public FilePathClass(string str, long size)
        {
            this.Path = str;
            this.FileSize = size;
        }

        public FilePathClass(FilePathClass fpc)
        {
            this.Path = fpc.Path;
            this.FileSize = fpc.FileSize;
        }

        ~FilePathClass() { }

        public string Path { get; set; }

        public long FileSize { get; set; }

        /// <summary>
        /// Two instances are equal only when their runtime types match exactly and both Path and
        /// FileSize are equal, so a subclass instance never equals a base instance.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }
            FilePathClass data = (FilePathClass)obj;

            return (this.Path == data.Path) && (this.FileSize == data.FileSize);
        }

        // func name: GetHashCode
        // difinition: required by Contain function
        public override int GetHashCode()
        {
            // XORs the hashes of the same two fields that Equals compares, so equal instances
            // always hash alike.
            return Path.GetHashCode() ^ FileSize.GetHashCode();
        }
    }

}
