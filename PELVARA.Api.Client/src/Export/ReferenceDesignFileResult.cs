using System.IO;

namespace PELVARA.Api.Client.Models.Export
{
    /// <summary>
    /// A downloaded file held in memory. It is not a JSON type. The caller takes the stream and is
    /// responsible for disposing it.
    /// </summary>
    public class ReferenceDesignFileResult
    {
        /// <summary>
        /// The memory stream of the downloaded file.
        /// </summary>
        public MemoryStream FileStream { get; }

        /// <summary>
        /// The name of the downloaded file.
        /// </summary>
        public string FileName { get; }

        /// <summary>
        /// A constructor that requires the file name and file memory stream.
        /// </summary>
        /// <param name="fileName">The name of the downloaded file.</param>
        /// <param name="fileStream">The file's memory stream.</param>
        public ReferenceDesignFileResult(string fileName, MemoryStream fileStream)
        {
            // The stream is stored as given. Its position is not reset here, so a reader may need
            // to seek to the start.
            FileName = fileName;
            FileStream = fileStream;
        }
    }
}
