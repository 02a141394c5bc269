using System;
using System.Text;
using System.IO;

namespace talribex.T_tools.datastorage
{
    /// <summary>
    /// Utility to manage the storage of files
    /// </summary>
    public static class StringsToFile
    {
        /// <summary>
        /// the return code of a function container
        /// </summary>
        public enum ResultCode
        {
            /// <summary>
            /// DONE is the first member, so a default-initialized ResultCode reads as success.
            /// </summary>
            DONE,
            ERROR__INVALID_DATA,
            ERROR__UNAUTHORIZED_ACCESS,
            ERROR__PATH_TOO_LONG,
            ERROR__FILE_OR_DIRECTORY_NOT_FOUND,
            ERROR__IO_ERROR,
            ERROR__INVALID_PATH,
            ERROR__NOT_SUPPORTED,
            ERROR__UNKNOWN
        }

        /// <summary>
        /// data type used to return the result of an operation
        /// </summary>
        public class OperationResult
        {
            /// <summary>
            /// the error code (DONE when the operation succeeded)
            /// </summary>
            public ResultCode Code;

            /// <summary>
            /// the message (where available)
            /// </summary>
            public string Message;

            /// <summary>
            /// A fresh result means success with no message.
            /// </summary>
            public OperationResult()
            {
                Message = null;
                Code = ResultCode.DONE;
            }

            public OperationResult(ResultCode _code)
            {
                Message = null;
                Code = _code;
            }

            public OperationResult(Exception e)
            {
                // Order matters: FileNotFoundException, DirectoryNotFoundException and
                // PathTooLongException derive from IOException, so they must be tested before it,
                // or they would all collapse into ERROR__IO_ERROR.
                switch (e)
                {
                    // ArgumentNullException also lands here, so a null filename is reported as an
                    // invalid path.
                    case ArgumentException _:
                        Code = ResultCode.ERROR__INVALID_PATH;
                        break;

                    case PathTooLongException _:
                        Code =  ResultCode.ERROR__PATH_TOO_LONG;
                        break;

                    case FileNotFoundException _:
                    case DirectoryNotFoundException _:
                        Code =  ResultCode.ERROR__FILE_OR_DIRECTORY_NOT_FOUND;
                        break;

                    case IOException _:
                        Code =  ResultCode.ERROR__IO_ERROR;
                        break;

                    case UnauthorizedAccessException _:
                        Code =  ResultCode.ERROR__UNAUTHORIZED_ACCESS;
                        break;

                    case NotSupportedException _:
                        Code =  ResultCode.ERROR__NOT_SUPPORTED;
                        break;

                    default:
                        Code = ResultCode.ERROR__UNKNOWN;
                        break;
                }

                // Falls back to the code's name so Message is never null for an exception-based
                // result.
                Message = e.Message ?? Code.ToString();
            }
        }

        /// <summary>
        /// READ a file, and storage its content in rows array of string
        /// </summary>
        /// <param name="filename">the file name (with path)</param>
        /// <param name="rows">the out</param>
        /// <returns>done or an error</returns>
        public static OperationResult ReadFile(string filename, out string[] rows)
        {
            // rows is null on every failure path; callers should check Code before using it.
            rows = null;
            // A missing file is reported as ERROR__INVALID_PATH rather than
            // ERROR__FILE_OR_DIRECTORY_NOT_FOUND. The file can still vanish before the read, which
            // the catch below maps to the not-found code.
            if (!File.Exists(filename))
            {
                return new OperationResult(ResultCode.ERROR__INVALID_PATH);
            }
            try
            {
                rows = File.ReadAllLines(filename);
                return new OperationResult();
            }
            catch (Exception e)
            {
                return new OperationResult(e);
            }
        }

        /// <summary>
        /// READ a file, and storage its content in rows array of string
        /// This version uses the given encoding
        /// </summary>
        /// <param name="filename">the file name (with path)</param>
        /// <param name="rows">the out</param>
        /// <returns>done or an error</returns>
        public static OperationResult ReadFile(string filename, out string[] rows, Encoding encoding)
        {
            // Same contract as the other ReadFile overload, but with the caller's encoding.
            rows = null;
            if (!File.Exists(filename))
            {
                return new OperationResult(ResultCode.ERROR__INVALID_PATH);
            }
            try
            {
                rows = File.ReadAllLines(filename, encoding);
                return new OperationResult();
            }
            catch (Exception e)
            {
                return new OperationResult(e);
            }
        }

        /// <summary>
        /// WRITE a file, storing in it a string[]
        /// </summary>
        /// <param name="filename">the full path+filename of the file to write</param>
        /// <param name="rows">the data we want to store</param>
        /// <returns>done or an error</returns>
        public static OperationResult WriteFile(string filename, string[] rows)
        {
            // An empty array is allowed and writes an empty file; only null is rejected.
            if (rows == null)
            {
                return new OperationResult(ResultCode.ERROR__INVALID_DATA);
            }
            try
            {
                // GetDirectoryName returns an empty string for a bare filename, so no folder is
                // created and the file goes to the current directory.
                string _path = Path.GetDirectoryName(filename);
                // Missing parent folders are created first, so WriteAllLines does not fail with a
                // directory-not-found error.
                if (!string.IsNullOrEmpty(_path) && !Directory.Exists(_path))
                {
                    Directory.CreateDirectory(_path);
                }
                // An existing file is overwritten, not appended to.
                File.WriteAllLines(filename, rows);
                return new OperationResult();
            }
            catch (Exception e)
            {
                return new OperationResult(e);
            }
        }

        /// <summary>
        /// WRITE a file, storing in it a string[]
        /// this version uses the given encoding
        /// </summary>
        /// <param name="filename">the full path+filename of the file to write</param>
        /// <param name="rows">the data we want to store</param>
        /// <returns>done or an error</returns>
        public static OperationResult WriteFile(string filename, string[] rows,Encoding encoding)
        {
            // Same contract as the other WriteFile overload, but with the caller's encoding.
            if (rows == null)
            {
                return new OperationResult(ResultCode.ERROR__INVALID_DATA);
            }
            try
            {
                string _path = Path.GetDirectoryName(filename);
                if (!string.IsNullOrEmpty(_path) && !Directory.Exists(_path))
                {
                    DirectoryInfo _info = Directory.CreateDirectory(_path);
                }
                File.WriteAllLines(filename, rows,encoding);
                return new OperationResult();
            }
            catch (Exception e)
            {
                return new OperationResult(e);
            }
        }
    }
}
