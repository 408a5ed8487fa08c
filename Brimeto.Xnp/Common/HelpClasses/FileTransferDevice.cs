/*
 * Uses a device handler to list, write, read and delete files on a device, with one request and
 * one response per step. Each operation builds a request, sends it through the handler and throws
 * when the returned info is not OK. Writes and reads move data in chunks of up to 60000 bytes and
 * carry the device-side offset from one request to the next. Progress goes to the log model when
 * one was given, and otherwise to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Core.FileTransfer;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Xnp.Common.HelpClasses
{
  internal class FileTransferDevice
  {
     readonly IXnpDeviceHandler _device;
     readonly ILogModel _logModel;

     public FileTransferDevice(IXnpDeviceHandler device, ILogModel logModel)
     {
        _device = device;
        _logModel = logModel;
     }

     /// <summary>
     /// Setting LogString replaces the model's current message and raises its change event, so each
     /// call appears as one log entry.
     /// </summary>
     void LogWriteLine(string msg)
     {
        if (_logModel != null)
           _logModel.LogString = new LogMessage(msg, LogFormat.None);
        else
        {
           Console.WriteLine(msg);
        }
     }

     /// <summary>
     /// The names from the response are appended to the caller's list, which is not cleared first,
     /// so earlier entries stay.
     /// </summary>
     public void ListFiles(FileArea fileArea, string folder, List<string> fileList)
        {
          if (_device == null)
             throw new Exception("No valid/registered device handler present for selected device.");

          ListFiles_Request req = new ListFiles_Request(fileArea, folder);
          ListFiles_Response resp;
          IRequestInfo requestInfo = _device.SendRequest(req, out resp);

          if (!requestInfo.IsOk)
             throw new Exception("ListFiles: FileOpen_Request failed " + requestInfo);
            
          var files = resp.Files;

            for (var i = 0; i < files.Length; i++)
            {
                var s = files[i];
                fileList.Add(s);
            }
        }

     public void ListFolders(FileArea fileArea, List<string> folderList)
     {
        if (_device == null)
           throw new Exception("No valid/registered device handler present for selected device.");
        
        // An empty folder string is sent; as in ListFiles, the results are appended to the
        // caller's list.
        ListFolders_Request req = new ListFolders_Request(fileArea, "");
        ListFolders_Response resp;
        IRequestInfo requestInfo = _device.SendRequest(req, out resp);

        if (!requestInfo.IsOk)
           throw new Exception("ListFolders: FileOpen_Request failed " + requestInfo);
        
        var folders = resp.Folders;

        for (var i = 0; i < folders.Length; i++)
        {
            var s = folders[i];
            folderList.Add(s);
        }
     }
    
      public void WriteFileToDevice(FileArea fileArea, string fileName, BinaryReader fileReader)
        {
            if (_device == null)
                throw new Exception("No valid/registered device handler present for selected device.");
           
            // The full stream length is taken as the amount left to send, which matches the bytes
            // actually read only when the reader starts at position zero.
            var fileSize = fileReader.BaseStream.Length;
           
            WriteFile_Request req;
            WriteFile_Response resp;
            IRequestInfo requestInfo;
            // One buffer object is reused for every chunk, and its Data is replaced by each
            // ReadBytes result.
            Brimeto.Types.TBlob buffer = new Brimeto.Types.TBlob(new byte[60000]);
            // This is the device-side offset of the next chunk; it is sent with each request and
            // advanced by the count the device reports.
            Brimeto.Types.TU32 totalBytes = (Brimeto.Types.TU32)0;

          LogWriteLine("WriteFileToDevice: " + fileName + " size: " + fileSize) ;
          while (fileSize > 0)
            {
                var count = fileSize < 60000 ? fileSize : 60000;
                buffer.Data = fileReader.ReadBytes((int) count);
                req = new WriteFile_Request((Brimeto.Types.TU32) (int) count, buffer, fileArea, fileName,
                    totalBytes);
                requestInfo = _device.SendRequest(req, out resp);

              if (!requestInfo.IsOk)
                    throw new Exception("WriteFileToDevice: FileWrite_Request failed " + requestInfo);
                
              LogWriteLine("WriteFileToDevice: - FileWrite_Response: " + requestInfo + "Nr bytes written: " + resp.Count);

              // The next offset and the remaining size both follow the count the device reports;
              // unwritten bytes are read again for the next chunk, so a chunk with none written fails.
              if ((int) resp.Count == 0)
                    throw new Exception("WriteFileToDevice: FileWrite_Request wrote no bytes " + requestInfo);
              totalBytes = (Brimeto.Types.TU32) ((int) totalBytes + (int) resp.Count);
                // Steps the stream back over bytes the device did not take. For example, if a
                // 150000-byte file's first 60000-byte chunk has only 50000 bytes written, the
                // stream seeks back 10000, leaving 100000 bytes to send from offset 50000.
                if ((int) resp.Count < count)
                    fileReader.BaseStream.Seek((int) resp.Count - count, SeekOrigin.Current);
                fileSize = fileSize - (int) resp.Count;

                LogWriteLine("WriteFileToDevice: bytes left to process: " + fileSize);

            }
            // The reader is disposed here once the whole file has been sent; if an exception is
            // thrown, this line is not reached and the reader stays open.
            fileReader.Dispose();
          LogWriteLine("WriteFileToDevice: total number of bytes written = " + totalBytes + "\n");
        }

      public void ReadFileFromDevice(FileArea fileArea, string fileName, BinaryWriter fileWriter)
        {
            Brimeto.Types.TU32 actualCount = (Brimeto.Types.TU32) 0;
            Brimeto.Types.TU32 REQ_COUNT = (Brimeto.Types.TU32)60000;
            Brimeto.Types.TU32 offset = (Brimeto.Types.TU32) 0;
            // Requests 60000 bytes at a time and stops at the first response whose count is below
            // that. A 130000-byte file takes requests at offsets 0, 60000 and 120000, and the last
            // one returns 10000.
            do
            {
                var req = new ReadFile_Request(REQ_COUNT, fileArea, fileName, offset);
                ReadFile_Response resp;
                IRequestInfo requestInfo = _device.SendRequest(req, out resp);
                if (!requestInfo.IsOk)
                    throw new Exception("ReadFileFromDevice: FileRead_Request failed " + requestInfo);
              LogWriteLine("ReadFileFromDevice: - FileRead_Response: " + requestInfo);
                actualCount = resp.Count;
                fileWriter.Write(resp.Buffer.Data);

                // The offset advances by the count the device reports, so the final log shows the
                // total bytes read.
                offset = (Brimeto.Types.TU32)((int)offset + (int)actualCount);
            } while (actualCount == REQ_COUNT);
              LogWriteLine("ReadFileFromDevice: total number of bytes read = " + offset + "\n");
        }

      public void DeleteFileFromDevice(FileArea fileArea, string fileName)
        {
            var req = new DeleteFile_Request(fileArea, fileName);
            DeleteFile_Response resp;
            IRequestInfo requestInfo = _device.SendRequest(req, out resp);
            if (!requestInfo.IsOk)
                throw new Exception("DeleteFileFromDevice: FileRead_Request failed " + requestInfo);
          LogWriteLine("DeleteFileFromDevice: - FileRead_Response: " + requestInfo);
            // The logged path joins the area and file name with a backslash for display only; it
            // is not sent to the device.
            LogWriteLine("DeleteFileFromDevice: Deleted file " + fileArea + "\\" + fileName + "\n");
        }
    }
}
