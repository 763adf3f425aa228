/*
 * Read returns an IDisposable for a FileStream, and IsMatch takes that object as input.
 */
using System;
using System.IO;

namespace FentaVo.FileSignatures
{
    public interface IFileFormatReader
    {
        IDisposable Read(FileStream aStream);
        bool IsMatch(IDisposable aFile);
    }
}
