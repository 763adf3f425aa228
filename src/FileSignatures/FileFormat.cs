using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Castle.Core.Internal;

namespace FentaVo.FileSignatures
{
    /// <summary>
    /// Attribute indicating that a file format should not be considered binary.
    /// </summary>
    public class TextualAttribute : Attribute {}

    /// <summary>
    /// Represents a content format that can be identified based on its signature.
    /// </summary>
    public abstract class FileFormat : IEquatable<FileFormat>
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="FileFormat"/> class.
        /// </summary>
        /// <param name="aSignature">The content signature.</param>
        /// <param name="aMediaType">Media type (MIME) of the content.</param>
        /// <param name="aExtension">Conventional file extension of the content.</param>
        protected FileFormat(byte[] aSignature, string aMediaType, string aExtension)
            : this(aSignature, aSignature ?. Length ?? 0, aMediaType, aExtension) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="FileFormat"/> class.
        /// </summary>
        /// <param name="aSignature">The content signature.</param>
        /// <param name="aMediaType">Media type (MIME) of the content.</param>
        /// <param name="aExtension">Conventional file extension of the content.</param>
        /// <param name="aOffset">The content signature offset.</param>
        protected FileFormat(byte[] aSignature, string aMediaType, string aExtension, int aOffset)
            : this(aSignature, (aSignature ?. Length ?? 0) + aOffset, aMediaType, aExtension, aOffset) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="FileFormat"/> class.
        /// </summary>
        /// <param name="aSignature">The content signature.</param>
        /// <param name="aHeaderLength">The byte count required to identify this format.</param>
        /// <param name="aMediaType">Media type (MIME) of the content.</param>
        /// <param name="aExtension">Conventional file extension of the content.</param>
        /// <param name="aOffset">The content signature offset.</param>
        protected FileFormat(byte[] aSignature, int aHeaderLength, string aMediaType, string aExtension, int aOffset = 0)
        {
            //Validate parameters.
            if (string.IsNullOrEmpty(aMediaType)) throw new ArgumentNullException("aMediaType");

            // ReadOnlyCollection wraps the caller's array without copying it, so later changes to
            // that array show through here. A null signature throws ArgumentNullException at this
            // point.
            Signature = new ReadOnlyCollection<byte>(aSignature);
            // With the offset constructor this is the signature length plus the offset. For
            // example, a 4-byte signature at offset 8 gives 12.
            HeaderLength = aHeaderLength;
            Offset = aOffset;
            Extension = aExtension;
            MediaType = aMediaType;
        }

        #endregion

        /// <summary>
        /// Gets the content signature.
        /// </summary>
        /// <value>
        /// The content signature.
        /// </value>
        ReadOnlyCollection<byte> Signature { get; }

        /// <summary>
        /// Gets the byte count required to identify this format.
        /// This property is set to <see cref="Int32.MaxValue"/> for content formats of unknown length.
        /// </summary>
        /// <value>
        /// The byte count.
        /// </value>
        public int HeaderLength { get; }

        /// <summary>
        /// Gets conventional file extension of this content format.
        /// </summary>
        /// <value>
        /// The file extension.
        /// </value>
        public string Extension { get; }

        /// <summary>
        /// Gets the media type (MIME) of this content format.
        /// </summary>
        /// <value>
        /// The media type.
        /// </value>
        public string MediaType { get; }

        /// <summary>
        /// Gets the signature offset.
        /// </summary>
        /// <value>
        /// The signature offset.
        /// </value>
        int Offset { get; }

        /// <summary>
        /// Gets a value indicating whether this content format is binary.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this content format is binary; otherwise, <c>false</c>.
        /// </value>
        public bool IsBinary
        {
            get
            {
                // The attribute is looked up by reflection on the concrete type on every read, so
                // put TextualAttribute on the derived format class.
                return GetType().GetAttribute<TextualAttribute>() == null;
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="aFileFormat">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="aFileFormat" /> parameter; otherwise, false.
        /// </returns>
        public bool Equals(FileFormat aFileFormat)
        {
            if (aFileFormat == null) return false;
            if (ReferenceEquals(this, aFileFormat)) return true;
            // The runtime types must match exactly, so two different subclasses with the same
            // signature are never equal.
            if (GetType() != aFileFormat.GetType()) return false;

            //Compare signatures.
            return aFileFormat.Signature.SequenceEqual(Signature);
        }

        /// <summary>
        /// Determines whether the specified file is of this type.
        /// </summary>
        /// <param name="aStream">The stream to check for this format.</param>
        /// <returns>
        ///     <c>true</c> if the specified file is of this type; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsMatch(Stream aStream)
        {
            // A stream shorter than HeaderLength is rejected unless HeaderLength is
            // Int32.MaxValue, which marks a format of unknown length. An offset past the end is
            // also rejected. Reading Length and setting Position both require a seekable stream.
            if ((aStream == null) || (aStream.Length < HeaderLength && HeaderLength < Int32.MaxValue) || (Offset > aStream.Length))
            return false;

            //Move the stream to the signature offset.
            aStream.Position = Offset;

            // Compare file signature to known file signature
            foreach (byte signature in Signature)
                if (aStream.ReadByte() != signature)
                    return false;

            // The stream is left positioned just after the signature. ReadByte returns -1 at the
            // end of the stream, which never equals a byte, so a stream that ends inside the
            // signature fails before reaching here. An empty signature matches any stream that
            // passes the length checks.
            return true;
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="aObj">The <see cref="T:System.Object" /> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="T:System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object aObj)
        {
            // Anything that is not a FileFormat casts to null and compares as not equal.
            return Equals(aObj as FileFormat);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            if (Signature == null) return 0;

            // The hash uses only the signature bytes, so it stays consistent with Equals: equal
            // formats always have equal signatures. Arithmetic is unchecked by default, so
            // overflow wraps. For signature {1, 2}: (17*31+1)*31+2 = 16370.
            int hashCode = 17;
            foreach (byte item in Signature)
                hashCode = (hashCode * 31) + item.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Different formats that share a media type produce the same text.
            return MediaType;
        }
    }
}
