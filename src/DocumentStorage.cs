/*
 * Saves, loads, imports and exports device documents, and opens them as child windows of an MDI
 * parent form. For the binary save, TryEncodeDocument writes a signature, an encrypted device-info
 * block and an encrypted body; the body holds a GUID and the frame stream that SerializeDocument
 * builds, one frame per configuration section. Loading runs the other way: TryImportDocument
 * checks the signature, rebuilds a ViewFactory from the device info, then ApplyHeaderFrames
 * replays each frame onto the document's dispatcher. SaveEncryptedFile and LoadEncryptedFile
 * handle a second binary layout: a length-prefixed header followed by block records.
 * ExportDocumentXml and ImportFromXml round-trip the same data through XML, and both sides use the
 * same resolved element names. Every encrypt or decrypt path first sets the UsbDeviceProtocol
 * session key, because that key is shared state.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using JALBETIX.IO.FileFormatDefine;
using JALBETIX.Windows.Forms;

#endregion

/// <summary>
/// Every member is static, so the only state is the two static fields and the session key held by
/// UsbDeviceProtocol. Each public entry point checks that the parent is an MDI container before
/// doing anything.
/// </summary>
internal sealed class DocumentStorage {
    #region Constants

    /// <summary>
    /// TryEncodeDocument writes these 16 bytes first in every saved file, and TryImportDocument
    /// compares the first 16 bytes of a file against them with BytesEqual.
    /// </summary>
    private static readonly byte[] FileSignature; // 協定的檔案標頭字串

    #endregion Constants

    #region Fields

    /// <summary>
    /// Resolved once in the static constructor from the resource string table.
    /// </summary>
    private static string DefaultPassword; // 解析密碼存檔檔案時使用的密碼字串

    #endregion Fields

    #region Constructors

    /// <summary>
    /// Runs once before any static member is used, so FileSignature is always filled before an
    /// encode or import reads it.
    /// </summary>
    static DocumentStorage() {
        DefaultPassword = ResourceStrings.Resolve(323549278);
        // The array is fixed at 16 bytes. If the resolved text encodes to fewer ASCII bytes, the
        // trailing bytes stay zero. The text must not encode to more than 16 bytes, because CopyTo
        // throws when the source is longer than the destination.
        FileSignature = new byte[16];
        var signature = Encoding.ASCII.GetBytes(ResourceStrings.Resolve(323549296));
        signature.CopyTo(FileSignature, 0);
    }

    #endregion Constructors


    #region Methods

    /// <summary>
    ///     產生高機密性檔案表頭
    /// </summary>
    /// <param name="document">檔案描述參數集</param>
    /// <param name="header">檔案表頭內容, 表頭內容如下:
    ///     [DB文件判斷資訊][DB文件檔頭加密資訊][DB文件檔頭加密後資料]
    /// </param>
    /// <returns></returns>
    internal static bool TryEncodeDocument(ViewFactory document, out byte[] header) {
        // Any exception while building the output is caught below, so callers only ever see true
        // with a full buffer, or false with a null header.
        try {
            if (document != null) {
                string key = string.Empty;
                // The session key is set to an empty string before either encryption call.
                // TryImportDocument sets the same empty key before it decrypts, so the two sides
                // must stay in step.
                UsbDeviceProtocol.SetSessionKey(key);
                var body = new List<byte>();
                List<byte> result = new List<byte>();
                document.IsLocked();
                // Output layout: 16 signature bytes, then the separately encrypted device-info
                // command, then the encrypted body. TryImportDocument reads this back at fixed
                // offsets of 0, 16 and 48.
                result.AddRange(FileSignature);
                // The device profile is wrapped as command 1 and then encrypted on its own. The
                // import side assumes this encrypted block takes exactly 32 bytes, between offsets
                // 16 and 48.
                byte[] block = Encoder.ToSystemInfoBytes(document.GetDispatcher().GetProfile());
                block = UsbDeviceProtocol.BuildCommand(1, CipherRank.RankD, block, 1, 0); // 加密
                block = UsbDeviceProtocol.EncryptPayload(block); //剩餘資料加密
                result.AddRange(block); // 將加密後的 Type 和 Data 長度、Type、Data 加入回傳字串

                // The 16 GUID bytes lead the body. ApplyHeaderFrames starts reading at position
                // 16, so these bytes are skipped and never parsed as a frame.
                body.AddRange(Guid.NewGuid().ToByteArray());
                // If SerializeDocument fails it returns null. AddRange then throws
                // ArgumentNullException, the catch below handles it, and the save is reported as
                // failed.
                body.AddRange(SerializeDocument(document));
                block = UsbDeviceProtocol.EncryptPayload(body.ToArray()); //剩餘資料加密
                result.AddRange(block); // 將加密後的 Type 和 Data 長度、Type、Data 加入回傳字串

                header = result.ToArray(); // 將回傳字串寫入指定變數
                return true;
            }
        }
        catch {
            header = null;
            return false;
        }
        // Reached only when document is null.
        header = null;
        return false;
    }

    /// <summary>
    ///     解析高機密性檔案表頭
    /// </summary>
    /// <param name="form">發動此動作的視窗</param>
    /// <param name="password">密碼</param>
    /// <param name="content">檔案內容</param>
    /// <param name="document">檔案描述參數集(解析成功時, 寫回指定變數. 失敗時, 寫入空值)</param>
    /// <returns></returns>
    internal static bool TryImportDocument(Form form, string password, byte[] content, out ViewFactory document) {
        byte[] buffer;
        byte[] headerBlock;

        try {
            // The content must be longer than 48 bytes: 16 for the signature plus 32 for the
            // encrypted device-info block. A file of exactly 48 bytes has no body and is rejected.
            if (content != null && content.Length > 48) {
                buffer = new byte[16];
                Array.Copy(content, buffer, 16);
                // A file whose first 16 bytes differ from FileSignature falls through to the null
                // result without any attempt to decrypt it.
                if (BytesEqual(buffer, FileSignature)) {
                    headerBlock = new byte[32];
                    Array.Copy(content, 16, headerBlock, 0, headerBlock.Length);
                    // This must be the same empty key that TryEncodeDocument used, or
                    // DecryptPayload will not recover the device-info block.
                    UsbDeviceProtocol.SetSessionKey(string.Empty);
                    buffer = UsbDeviceProtocol.DecryptPayload(headerBlock);
                    var info = new byte[UsbDeviceProtocol.BlockSize];
                    // The device info sits 8 bytes into the decrypted block, which matches where
                    // BuildCommand placed it when encoding.
                    Array.Copy(buffer, 8, info, 0, info.Length);
                    DeviceProfile profile;
                    // If the device info cannot be parsed, no document is built and the method
                    // returns false.
                    if (PacketDecoder.TryReadDeviceInfo(info, out profile)) {
                        // Here Create is given false as its last argument, while documents made
                        // from the new-document dialog and from XML import pass true.
                        document = ViewFactory.Create(profile.GetOwner(), profile.GetRange(), profile.GetCodedItem(), false);
                        document.GetDispatcher().SetProfile(profile);
                        // Everything after offset 48 is the encrypted body: the GUID followed by
                        // the serialized frames.
                        var body = new byte[content.Length - 48];
                        Array.Copy(content, 48, body, 0, body.Length);
                        content = UsbDeviceProtocol.DecryptPayload(body);
                        // The password is stored only after every frame has been applied. If
                        // ApplyHeaderFrames rejects a frame, document is set to null even though
                        // it was partly filled.
                        if (ApplyHeaderFrames(content, document)) {
                            // The password comes from OpenDocument. It is an empty string unless
                            // the active child window already has this file path open.
                            document.GetDispatcher().GetItemRecord().SetCode(password);
                            return true;
                        }
                    }
                }
            }
        }
        catch {
            document = null;
            return false;
        }
        document = null;
        return false;
    }

    /// <summary>
    ///     判斷檔案表頭中檔案描述訊息與檔案描述參數集中的內容是否相符
    /// </summary>
    /// <param name="data">檔案表頭訊息</param>
    /// <param name="document">檔案描述參數集</param>
    /// <returns></returns>
    private static bool ApplyHeaderFrames(byte[] data, ViewFactory document) {
        // Starts at 16 to step over the GUID that both save paths place before the frames.
        var position = 16;
        var length = 0;
        // Data shorter than 6 bytes is rejected. Data of 6 bytes or more, but with nothing past
        // the 16-byte lead, skips the loop and counts as success.
        if (data.Length >= 6) {
            // The loop ends once fewer than 7 bytes remain from position onward. Trailing bytes
            // shorter than that are ignored.
            while (position + 6 < data.Length) {
                byte[] frameBytes;
                // Each frame must carry 42330 as a UInt16 at offset 4 of the frame. Any other
                // value stops parsing with a false result.
                var marker = ByteConverter.ToUInt16(data, position + 4);
                if (marker == 42330) {
                    // The UInt16 at offset 10 is the payload length, and the frame takes that
                    // length plus 12 bytes. For example, a length of 20 gives a 32-byte frame, and
                    // position moves forward 32. A length that runs past the end of the data makes
                    // Array.Copy throw, and the exception reaches the caller.
                    length = ByteConverter.ToUInt16(data, position + 10);
                    frameBytes = new byte[length + 12];
                    Array.Copy(data, position, frameBytes, 0, frameBytes.Length);
                    Frame frame = Frame.ParseFrame(frameBytes);
                    // ApplyResponse writes the frame's contents into the dispatcher. The first
                    // frame it rejects stops parsing, so frames after it are never applied.
                    if (UsbDeviceProtocol.ApplyResponse(frame, document.GetDispatcher())) {
                        position += frameBytes.Length;
                    }
                    else {
                        return false;
                    }
                }
                else {
                    return false;
                }
            }
            // Reached when every frame up to the end of the data was accepted.
            return true;
        }
        return false;
    }

    /// <summary>
    ///     把檔案描述參數集轉換成表頭檔案描述
    /// </summary>
    /// <param name="document">檔案描述參數集</param>
    /// <returns>檔案表頭檔案描述</returns>
    internal static byte[] SerializeDocument(ViewFactory document) {
        // Builds the body frame stream. Every section goes through the same three steps: an
        // Encoder method produces the raw bytes, BuildCommand wraps them with a command code from
        // the document's encoder, and Frame.BuildFrame wraps that. ApplyHeaderFrames later replays
        // the frames in the order they are written here.
        byte[] block;

        if (document != null) {
            try {
                var result = new List<byte>();

                // The encoder gives the version number passed to each Encoder call and the command
                // code used to wrap each section.
                IEncoder encoder = document.GetEncoder();
                // The profile name is written first, as command 2, and is present in every stream
                // whatever the device features are.
                block = Encoder.ToFileBytes(document.GetDispatcher().GetProfile().GetName());
                block = UsbDeviceProtocol.BuildCommand(2, CipherRank.RankD, block, 1, 0);
                block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                result.AddRange(block);

                Logger.LogLine(ResourceStrings.Resolve(323545309));
                // The status block, built from the item record and the settings, is the other
                // section that is always written.
                block = Encoder.ToVersionedBytes(encoder.StatusVersion(), document.GetDispatcher().GetItemRecord(),
                    document.GetDispatcher().GetSettings(), false);
                block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().StatusCode(), CipherRank.RankD, block, 1, 0);
                block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                result.AddRange(block);

                Logger.LogLine(ResourceStrings.Resolve(323541307));
                // From here on most sections depend on a device feature flag. A device without a
                // feature simply has no frame for it, and the reader does not expect one.
                if (document.GetDeviceProvider().GetFeatures().HasTable()) {
                    block = Encoder.ToTableBytes(encoder.TableVersion(), document.GetDispatcher().GetHandlerEntry(), document);
                    block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().TableCode(), CipherRank.RankD, block, 1, 0);
                    block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                    result.AddRange(block);
                }

                Logger.LogLine(ResourceStrings.Resolve(323547073));
                // The zone section needs text support and also requires that text is not
                // read-only.
                if (document.GetDeviceProvider().GetFeatures().HasText() &&
                    !document.GetDeviceProvider().GetFeatures().IsTextReadOnly()) {
                    block = Encoder.ToZoneBytes(encoder.ZoneVersion(), document.GetDispatcher().GetServerOptions());
                    block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().ZoneCode(), CipherRank.RankD, block, 1, 0);
                    block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                    result.AddRange(block);
                }

                Logger.LogLine(ResourceStrings.Resolve(323549195));
                // One frame is written per binding entry. An empty binding list, or a disabled
                // source, writes nothing.
                if (document.GetDeviceProvider().CreateSource().IsEnabled()) {
                    foreach (CacheEntry entry in document.GetDispatcher().GetBindings()) {
                        block = Encoder.ToChannelSummaryBytes(entry);
                        block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().BindingCode(), CipherRank.RankD, block, 1, 0);
                        block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                        result.AddRange(block);
                    }
                }

                Logger.LogLine(ResourceStrings.Resolve(323549212));
                // Mirrors the source bindings, using the alternate binding list and its own
                // command code, and gated on the sink.
                if (document.GetDeviceProvider().CreateSink().IsEnabled()) {
                    foreach (CacheEntry entry in document.GetDispatcher().GetBindingsAlt()) {
                        block = Encoder.ToChannelSummaryAltBytes(entry);
                        block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().BindingAltCode(), CipherRank.RankD, block, 1, 0);
                        block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                        result.AddRange(block);
                    }
                }

                // User bindings are written in two passes. First comes one entry frame for each
                // signal of each binding, then one channel-list frame for each binding, so all
                // signal frames come before any channel-list frame.
                Logger.LogLine(ResourceStrings.Resolve(323539005));
                {
                    foreach (CacheEntry entry in document.GetDispatcher().GetUserBindings()) {
                        foreach (Signal signal in entry.GetSignals()) {
                            block = Encoder.ToEntryBytes(encoder.EntryVersion(), signal);
                            block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().EntryCode(), CipherRank.RankD, block, 1,
                                0);
                            block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                            result.AddRange(block);
                        }
                    }

                    Logger.LogLine(ResourceStrings.Resolve(323549229));
                    // Second pass over the same bindings; each entry gets one channel-list frame
                    // that also uses the document.
                    foreach (CacheEntry entry in document.GetDispatcher().GetUserBindings()) {
                        block = Encoder.ToChannelListBytes(encoder.ChannelListVersion(), entry, document);
                        block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().ChannelListCode(), CipherRank.RankD, block, 1, 0);
                        block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                        result.AddRange(block);
                    }

                    Logger.LogLine(ResourceStrings.Resolve(323547111));
                    // Label data is written only when the device has labels.
                    if (document.GetDeviceProvider().GetFeatures().HasLabels()) {
                        block = Encoder.ToChannelBytes(encoder.ChannelVersion(), document.GetDispatcher().GetChannelRecord());
                        block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().ChannelCode(), CipherRank.RankD, block, 1, 0);
                        block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                        result.AddRange(block);
                    }

                    Logger.LogLine(ResourceStrings.Resolve(323549232));
                    // Calibration positions are written only for devices that support calibration.
                    if (document.GetDeviceProvider().GetFeatures().HasCalibration()) {
                        block = Encoder.ToPositionBytes(encoder.PositionVersion(), document.GetDispatcher().GetCalibration());
                        block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().PositionCode(), CipherRank.RankD, block, 1, 0);
                        block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                        result.AddRange(block);
                    }

                    Logger.LogLine(ResourceStrings.Resolve(323549634));
                    // Session options are written only when the device has a session feature.
                    if (document.GetDeviceProvider().GetFeatures().HasSession()) {
                        block = Encoder.ToContactBytes(encoder.SessionVersion(), document.GetDispatcher().GetSessionOptions());
                        block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().SessionCode(), CipherRank.RankD, block, 1, 0);
                        block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                        result.AddRange(block);
                    }

                    Logger.LogLine(ResourceStrings.Resolve(323549653));
                    // The layout rules are written with the time encoder when the device has range
                    // limits.
                    if (document.GetDeviceProvider().GetFeatures().HasRangeLimits()) {
                        block = Encoder.ToTimeBytes(encoder.TimeVersion(), document.GetDispatcher().GetLayoutRules());
                        block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().TimeCode(), CipherRank.RankD, block, 1, 0);
                        block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                        result.AddRange(block);
                    }

                    // Unlike the other sections, the log line for the device code is written
                    // inside the feature check.
                    if (document.GetDeviceProvider().GetFeatures().HasDeviceCode()) {
                        Logger.LogLine(ResourceStrings.Resolve(323549669));
                        block = Encoder.ToModeBytes(encoder.ModeVersion(), document.GetDispatcher().GetDeviceCode());
                        block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().ModeCode(), CipherRank.RankD, block, 1, 0);
                        block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                        result.AddRange(block);
                    }

                    // The index passed to EncodeBase counts from 0 within this table only. Each of
                    // the three key tables restarts its own count, so the first item of each table
                    // gets index 0.
                    if (document.GetDeviceProvider().GetFeatures().HasBaseEncryption()) {
                        Logger.LogLine(ResourceStrings.Resolve(323549569));
                        var index = 0;
                        // The key table holds EncryptData items only: its Add takes no other type.
                        foreach (JALBETIX.TR8500.BaseClass.Datas.EncryptData data in
                            document.GetDispatcher().GetEncryptData()) {
                            block = Encoder.EncodeBase(encoder.EncryptVersionA(), data, index++);
                            block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().EncryptCodeA(), CipherRank.RankD, block, 1,
                                0);
                            block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                            result.AddRange(block);
                        }
                    }

                    // Same pattern as the previous table, using the second key list and its own
                    // version and command code.
                    if (document.GetDeviceProvider().GetFeatures().HasArcEncryption()) {
                        Logger.LogLine(ResourceStrings.Resolve(323549605));
                        var index = 0;
                        foreach (JALBETIX.TR8500.BaseClass.Datas.EncryptData data in
                            document.GetDispatcher().GetEncryptDataB()) {
                            block = Encoder.EncodeARC(encoder.EncryptVersionB(), data, index++);
                            block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().EncryptCodeB(), CipherRank.RankD, block, 1,
                                0);
                            block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                            result.AddRange(block);
                        }
                    }

                    // Same pattern again for the third key list.
                    if (document.GetDeviceProvider().GetFeatures().HasAesEncryption()) {
                        Logger.LogLine(ResourceStrings.Resolve(323549510));
                        var index = 0;
                        foreach (JALBETIX.TR8500.BaseClass.Datas.EncryptData data in
                            document.GetDispatcher().GetEncryptDataC()) {
                            block = Encoder.EncodeAES(encoder.EncryptVersionC(), data, index++);
                            block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().EncryptCodeC(), CipherRank.RankD, block, 1,
                                0);
                            block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                            result.AddRange(block);
                        }
                    }

                    Logger.LogLine(ResourceStrings.Resolve(323549543));
                    // The settings block is the last section written, and only when the device
                    // reports status support.
                    if (document.GetDeviceProvider().GetFeatures().HasStatus()) {
                        block = Encoder.ToStatusBytes(encoder.SettingsVersion(), document.GetDispatcher().GetSettings());
                        block = UsbDeviceProtocol.BuildCommand(document.GetEncoder().SettingsCode(), CipherRank.RankD, block, 1, 0);
                        block = Frame.BuildFrame(DataType.Block, MessageOwner.Level0, block, 10, 14);
                        result.AddRange(block);
                    }

                    // Returns the concatenated frames; a document with no optional features still
                    // yields the name and status frames.
                    return result.ToArray();
                }
            }
            catch (Exception ex) {
                Logger.LogLine(ResourceStrings.Resolve(323549556) + ex);
            }
        }

        return null;
    }

    /// <summary>
    /// Compares two byte arrays by content.
    /// </summary>
    private static bool BytesEqual(byte[] first, byte[] second) {
        // The same reference, including both being null, counts as equal.
        if (first == second) {
            return true;
        }
        // A null array on either side, or a length mismatch, ends the check before any element is
        // compared.
        if (first == null || second == null || first.Length != second.Length) {
            return false;
        }
        for (var index = 0; index < first.Length; index++) {
            if (first[index] != second[index]) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    ///     建立新資料庫檔案(靜態入口函式)
    /// </summary>
    /// <param name="parent">發動此動作的上級視窗</param>
    public static void ShowNewDocumentDialog(Form parent) {
        // Only an MDI container can host the new document window; any other parent does nothing.
        if (parent != null) {
            if (parent.IsMdiContainer) {
                var dialog = new SelectionDialog();
                if (dialog.ShowDialog(parent) == DialogResult.OK) {
                    // Builds a fresh document from the model, range and info chosen in the dialog.
                    ViewFactory document = ViewFactory.Create(dialog.SelectedModel, dialog.SelectedRange, dialog.SelectedInfo, true);
                    // The new window gets a generated path that no existing file and no open
                    // window already uses, so a first save will not overwrite another file.
                    string fileName = CreateUniqueFilePath(parent, dialog.SelectedModel.ProductName);
                    CreateDocumentWindow(parent, document, fileName);
                }
            }
        }
    }

    /// <summary>
    ///     建立新資料庫檔案(動態入口函式)
    /// </summary>
    /// <param name="parent">開啟此動作的父容器</param>
    /// <param name="documentForm">資料庫視窗</param>
    public static void ShowChildWindow(Form parent, MainForm documentForm) {
        // Adopts an already built document window as an MDI child and gives it a generated path,
        // as ShowNewDocumentDialog does for new documents.
        if (parent != null) {
            if (parent.IsMdiContainer) {
                ViewFactory document = documentForm.GetDocument();
                string fileName = CreateUniqueFilePath(parent, document.GetDispatcher().GetProfile().GetOwner().ProductName);
                documentForm.MdiParent = parent;
                documentForm.SetFilePath(fileName);
                documentForm.ApplyFontSettings();
                documentForm.Show();
                // The menu is updated right after Show, with null event args, so the new child is
                // counted. The FormClosed handler then updates it again when the window closes.
                UpdateWindowMenu(documentForm, null);
                documentForm.FormClosed += UpdateWindowMenu;
            }
        }
    }

    /// <summary>
    ///     自動命名與父視窗下其他子視窗不同的視窗名稱
    /// </summary>
    /// <param name="parent">父視窗</param>
    /// <param name="fileName">視窗基本名稱</param>
    /// <returns>指定父視窗下其他子視窗不同的視窗名稱</returns>
    private static string CreateUniqueFilePath(Form parent, string fileName) {
        // Appends an increasing number to the base name until the path is free. There is no upper
        // bound, so the loop runs until it finds a free path.
        string filePath;
        var index = 0;
        while (true) {
            index++;
            // The candidates start at 1: for product name P they are P-1, P-2 and so on. Each is
            // placed directly after the user data folder text, and GetFirstText() is appended. No
            // separator is added between the folder and the name.
            filePath = PathHelper.GetUserDataFolder() + fileName + '-' + index + PathHelper.GetFirstText();
            // A candidate is taken only if no file exists at that path and no open child window
            // holds it.
            if (!File.Exists(filePath)) {
                if (!IsFileOpen(parent, filePath)) {
                    break;
                }
            }
        }
        return filePath;
    }

    /// <summary>
    ///     檢查是否重複開啟同一資料庫
    /// </summary>
    /// <param name="parent">上層視窗</param>
    /// <param name="filePath">資料庫檔案路徑</param>
    /// <returns>如為重複開啟同一資料庫時則返回真, 否則返回否</returns>
    private static bool IsFileOpen(Form parent, string filePath) {
        // Reports whether any MainForm child of the MDI parent already uses the given path.
        if (parent != null) {
            if (parent.IsMdiContainer) {
                foreach (Form child in parent.MdiChildren) {
                    MainForm documentForm = null;
                    // Children of any other form type make the cast throw; those children are
                    // skipped.
                    try {
                        documentForm = (MainForm)child;
                    }
                    catch {
                        continue;
                    }

                    if (documentForm != null) {
                        // Paths are compared as exact, case-sensitive strings, so two spellings of
                        // the same file count as different.
                        if (documentForm.GetFilePath() == filePath) {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        return false;
    }

    /// <summary>
    ///     建立資料庫檔案(動態命名式)
    /// </summary>
    /// <param name="parent">開啟此動作的父容器</param>
    /// <param name="document">產品描述資料</param>
    /// <param name="fileName">檔案名稱</param>
    private static void CreateDocumentWindow(Form parent, ViewFactory document, string fileName) {
        // Shows a document as an MDI child, with a wait cursor while the form is set up.
        if (parent != null) {
            if (parent.IsMdiContainer) {
                var documentForm = new MainForm(document);
                // The wait cursor is reset at the end whether or not the form is shown.
                parent.Cursor = Cursors.WaitCursor;
                // A form that is already disposed after construction is never shown or hooked to
                // the menu handler.
                if (!documentForm.IsDisposed) {
                    documentForm.MdiParent = parent;
                    documentForm.SetFilePath(fileName);
                    documentForm.ApplyFontSettings();
                    documentForm.Show();
                    // The update runs with null event args, which selects the opening threshold in
                    // UpdateWindowMenu.
                    UpdateWindowMenu(documentForm, null);
                    documentForm.FormClosed += UpdateWindowMenu;
                }
                parent.Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>
    ///     檢查開啟中視窗數量, 並決定 [視窗功能表] 可否使用
    /// </summary>
    /// <param name="sender">發動事件物件</param>
    /// <param name="e">事件狀態參數</param>
    private static void UpdateWindowMenu(object sender, FormClosedEventArgs e) {
        // Shows the Window menu only when more than one document is open. It is called directly
        // when a window opens, and from FormClosed when one closes.
        MainForm form = sender as MainForm;
        if (form != null) {
            // Null args mean a window has just opened, so more than one child is enough. For
            // example, a second window opening makes two children, and the menu appears.
            if (e == null) {
                if (form.MdiParent.MdiChildren.Length > 1) {
                    form.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = true;
                    form.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = true;
                }
                else {
                    form.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = false;
                    form.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = false;
                }
                return;
            }
            // From FormClosed, more than two listed children are needed. With two listed while one
            // closes, the menu is hidden.
            if (form.MdiParent.MdiChildren.Length > 2) {
                form.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = true;
                form.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = true;
            }
            else {
                form.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = false;
                form.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = false;
            }
        }
    }

    /// <summary>
    /// Lets the user pick a file, reads the whole file into memory, and passes it to OpenDocument.
    /// </summary>
    public static void OpenFile(Form parent) {
        if (parent != null) {
            if (parent.IsMdiContainer) {
                //取得資料庫檔案名稱
                var dialog = new OpenFileDialog();
                dialog.InitialDirectory = PathHelper.GetUserDataFolder();
                dialog.Filter = PathHelper.GetSecondText();
                dialog.ValidateNames = true;
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                if (dialog.ShowDialog() == DialogResult.OK) {
                    parent.Cursor = Cursors.WaitCursor;
                    //讀取檔案
                    var stream = new FileStream(dialog.FileName, FileMode.Open);
                    long remaining = stream.Length;
                    var offset = 0;
                    var content = new byte[remaining];
                    // Reads in pieces of at most int.MaxValue bytes. For files within int range, a
                    // single read of the full length is requested.
                    while (remaining > 0) {
                        if (remaining > int.MaxValue) {
                            stream.Read(content, offset, int.MaxValue);
                            offset += int.MaxValue;
                            remaining -= int.MaxValue;
                        }
                        else {
                            stream.Read(content, offset, (int)remaining);
                            remaining = 0;
                        }
                    }
                    stream.Close();
                    // A decode failure or a duplicate that cannot be opened shows message text
                    // 5650 to the user.
                    if (!OpenDocument(parent, content, dialog.FileName)) {
                        Dialogs.ShowMessage(parent, ResourceText.GetText(5650));
                    }
                    parent.Cursor = Cursors.Default;
                }
            }
        }
    }

    /// <summary>
    ///     開啟資料庫檔案(動態命名式)
    /// </summary>
    /// <param name="parent">開啟此動作的父容器</param>
    /// <param name="content">檔案內容</param>
    /// <param name="filePath">檔案名稱</param>
    /// <returns>執行結果</returns>
    private static bool OpenDocument(Form parent, byte[] content, string filePath) {
        // Decodes the file contents. Then it either focuses a window that already shows the same
        // document, or opens a new window.
        if (parent != null) {
            if (parent.IsMdiContainer) {
                //檢查所開啟檔案是否在其他視窗開啟中, 如有請讀取其密碼
                MainForm activeForm = null;
                string password = string.Empty;
                // If the active child has this same path open, its password is reused and passed
                // to TryImportDocument to store on the decoded document. Otherwise the password
                // stays empty.
                if (parent.ActiveMdiChild != null) {
                    if (parent.ActiveMdiChild is MainForm) {
                        activeForm = parent.ActiveMdiChild as MainForm;

                        if (activeForm.GetFilePath() == filePath) {
                            password = activeForm.GetDocument().GetDispatcher().GetItemRecord().Code();
                        }
                    }
                }
                //解密資料
                if (TryImportDocument(parent, password, content, out ViewFactory document)) {
                    //檢查所開啟檔案是否重複開啟
                    foreach (Form child in parent.MdiChildren) {
                        // Every MDI child is cast to MainForm here.
                        var documentForm = (MainForm)child;
                        // A window counts as the same document only when all four match: the path,
                        // the owner's serial number, the range, and the dispatcher contents
                        // compared by Matches.
                        if (documentForm.GetFilePath() == filePath &&
                            documentForm.GetDocument().GetDispatcher().GetProfile().GetOwner().GetSerialNumber() ==
                            document.GetDispatcher().GetProfile().GetOwner().GetSerialNumber() &&
                            documentForm.GetDocument().GetDispatcher().GetProfile().GetRange().Equals(
                                document.GetDispatcher().GetProfile().GetRange()) &&
                            documentForm.GetDocument().GetDispatcher().Matches(document.GetDispatcher())) {
                            // For a match, the already open window takes the newly decoded
                            // password and is focused, and no second window is created.
                            documentForm.GetDocument().GetDispatcher().GetItemRecord()
                                .SetCode(document.GetDispatcher().GetItemRecord().Code());
                            documentForm.Select();
                            documentForm.ApplyFontSettings();
                            return true;
                        }
                    }

                    // A window is created when the decoded document holds its data.
                    if (document.GetDispatcher() != null) {
                        CreateDocumentWindow(parent, document, filePath);
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }
        return false;
    }

    /// <summary>
    ///     匯入 XML 資料庫檔案(動態命名式)
    /// </summary>
    /// <param name="parent">開啟此動作的父容器</param>
    /// <param name="fileName">檔案名稱</param>
    /// <returns>執行結果(如ok, 亦已成功開啟檔案, 則為真. 如有執行錯誤, 則為假)</returns>
    public static bool ImportFromXml(Form parent, out string fileName) {
        // This out value is set to resource text 5680 on entry and is never changed on any later
        // path.
        fileName = ResourceText.GetText(5680);
        if (parent != null) {
            if (parent.IsMdiContainer) {
                // 取得檔名
                var dialog = new OpenFileDialog();
                // Same dialog setup as OpenFile, except that the filter comes from GetThirdText
                // for XML files.
                dialog.InitialDirectory = PathHelper.GetUserDataFolder();
                dialog.Filter = PathHelper.GetThirdText();
                dialog.ValidateNames = true;
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                // If the file dialog is cancelled, the method still returns true (see the else
                // branch below).
                if (dialog.ShowDialog() == DialogResult.OK) {
                    string filePath = dialog.FileName;
                    //檢查所開啟檔案是否在其他視窗開啟中, 如有請讀取其密碼
                    MainForm activeForm = null;
                    string password = string.Empty;
                    // Reuses the active child's password when it already has this path open, as
                    // OpenDocument does.
                    if (parent.ActiveMdiChild != null) {
                        if (parent.ActiveMdiChild is MainForm) {
                            activeForm = parent.ActiveMdiChild as MainForm;

                            if (activeForm.GetFilePath() == filePath) {
                                password = activeForm.GetDocument().GetDispatcher().GetItemRecord().Code();
                            }
                        }
                    }
                    //讀取檔案
                    byte[] content = null;
                    // A read failure ends the import with false before any XML is parsed.
                    if (!ReadFileBytes(parent, ref password, filePath, ref content)) {
                        return false;
                    }
                    //讀取設定檔內容
                    var stream = new MemoryStream(content);
                    var xml = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched during Load.
                    xml.XmlResolver = null;
                    xml.Load(stream);
                    stream.Dispose();
                    UsbDeviceNode node = null;
                    ChannelTone tone = null;
                    FunctionEntry entry = null;
                    try {
                        Logger.LogLine(ResourceStrings.Resolve(323549444));
                        // Product data must parse before anything else. If it does not, the method
                        // falls through to false.
                        if (ReadProductData(ref xml, ref node, ref tone, ref entry)) {
                            // The selection dialog opens pre-filled with the product, tone and
                            // function entry read from the file, and the user can change them.
                            var selection = new SelectionDialog(node, tone, entry);
                            if (selection.ShowDialog(parent) == DialogResult.OK) {
                                parent.Cursor = Cursors.WaitCursor;
                                // The new document is built from what was finally chosen in the
                                // dialog, not straight from the XML values.
                                ViewFactory document = ViewFactory.Create(selection.SelectedModel, selection.SelectedRange, selection.SelectedInfo, true);
                                // The password is stored first, and then the baud rate is read
                                // into the same item record.
                                if (document.GetDeviceProvider().GetFeatures().HasApplicationSettings()) {
                                    document.GetDispatcher().GetItemRecord().SetCode(password);
                                    if (!ReadApplicationSetting(ref xml, document.GetDispatcher().GetItemRecord())) {
                                        Logger.LogWarning(ResourceStrings.Resolve(323549477));
                                        return false;
                                    }
                                }
                                // The user bindings are emptied before loading, so the file's
                                // entries replace whatever the new document started with.
                                if (document.GetDeviceProvider().GetFeatures().HasOfflineSettings()) {
                                    document.GetDispatcher().GetUserBindings().Clear();
                                    // The root node is looked up again by the same resolved name
                                    // that ExportDocumentXml used for its root element.
                                    XmlNode root = xml.SelectSingleNode(ResourceStrings.Resolve(323549500));
                                    XmlNode offlineNode = root.SelectSingleNode(ResourceStrings.Resolve(323549889));
                                    if (offlineNode != null) {
                                        if (!ReadOfflineSetting(offlineNode, document.GetDispatcher().GetUserBindings())) {
                                            Logger.LogWarning(ResourceStrings.Resolve(323549916));
                                            return false;
                                        }
                                    }
                                }
                                // Second pass over the same root. It fills in signals that
                                // ReadOfflineSetting created while reading the binding groups.
                                if (document.GetDeviceProvider().GetFeatures().HasOfflineSettings()) {
                                    XmlNode root = xml.SelectSingleNode(ResourceStrings.Resolve(323549500));
                                    XmlNode datasNode = root.SelectSingleNode(ResourceStrings.Resolve(323549939));
                                    if (datasNode != null) {
                                        XmlNodeList signalNodes = datasNode.SelectNodes(ResourceStrings.Resolve(323549835));
                                        foreach (XmlNode signalNode in signalNodes) {
                                            // A signal node without a number child yields an empty
                                            // string. Convert.ToInt32 then throws FormatException,
                                            // which the outer catch turns into a false result.
                                            var number = Convert.ToInt32(GetChildText(signalNode, ResourceStrings.Resolve(323542905), string.Empty));
                                            // Only signals already created from the offline
                                            // bindings are updated; signal nodes with no matching
                                            // signal are ignored.
                                            Signal signal = document.GetDispatcher().GetUserBindings().FindSignal(number);
                                            if (signal != null) {
                                                signal.SetTimes(GetChildText(signalNode,
                                                    ResourceStrings.Resolve(323542900), string.Empty));
                                                // WriteSignal stores the type as its numeric byte
                                                // value, for example "2". Enum.Parse accepts numeric
                                                // strings, so that text maps back to the enum member
                                                // with value 2.
                                                signal.SetSignalType(
                                                    (JALBETIX.TR8500.BaseClass.Datas.SignalTypes)Enum.Parse(
                                                        typeof(JALBETIX.TR8500.BaseClass.Datas.SignalTypes),
                                                        GetChildText(signalNode, ResourceStrings.Resolve(323549853), string.Empty)));
                                                // All three type branches do the same thing:
                                                // ReadSignal when the device supports a signal
                                                // table, otherwise ResetToDefault.
                                                if (signal.GetSignalType() ==
                                                    JALBETIX.TR8500.BaseClass.Datas.SignalTypes.HexTimes) {
                                                    if (document.GetDeviceProvider().GetFeatures().SupportsSignalTable()) {
                                                        ReadSignal(signalNode, signal);
                                                    }
                                                    else {
                                                        signal.ResetToDefault();
                                                    }
                                                }
                                                else if (signal.GetSignalType() ==
                                                         JALBETIX.TR8500.BaseClass.Datas.SignalTypes.Analog) {
                                                    if (document.GetDeviceProvider().GetFeatures().SupportsSignalTable()) {
                                                        ReadSignal(signalNode, signal);
                                                    }
                                                    else {
                                                        signal.ResetToDefault();
                                                    }
                                                }
                                                else {
                                                    if (document.GetDeviceProvider().GetFeatures().SupportsSignalTable()) {
                                                        ReadSignal(signalNode, signal);
                                                    }
                                                    else {
                                                        signal.ResetToDefault();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The imported document gets a fresh generated path based on the
                                // chosen model, not the XML file's path.
                                string newFilePath = CreateUniqueFilePath(parent, selection.SelectedModel.ProductName);
                                if (document.GetDispatcher() != null) {
                                    CreateDocumentWindow(parent, document, newFilePath);
                                    parent.Cursor = Cursors.Default;
                                    return true;
                                }
                                parent.Cursor = Cursors.Default;
                                return false;
                            }
                            // Reached when the selection dialog is cancelled; that counts as
                            // success.
                            return true;
                        }
                    }
                    catch (Exception ex) {
                        ex.ToString();
                    }
                }
                else {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    ///     自資料庫檔案案讀取資料
    /// </summary>
    /// <param name="parent">上層視窗</param>
    /// <param name="password">密碼</param>
    /// <param name="filePath">檔案絶對路徑</param>
    /// <param name="data">資料</param>
    /// <returns>如果成功運作請回傳真, 否則回傳否</returns>
    private static bool ReadFileBytes(Form parent, ref string password, string filePath, ref byte[] data) {
        // Reads the whole file in one call. Any exception from opening or reading gives false, and
        // data keeps its incoming value.
        FileStream stream = null;
        try {
            stream = new FileStream(filePath, FileMode.Open);
            // The length is cast to int, so the buffer is sized for files within int range.
            data = new byte[(int)stream.Length];
            stream.Read(data, 0, (int)stream.Length);
            stream.Close();
            return true;
        }
        catch {
        }
        return false;
    }


    /// <summary>
    ///     讀取 XML 屬性值
    /// </summary>
    /// <param name="element">Element</param>
    /// <param name="defaultValue">預設值</param>
    /// <returns>如果成功運作請回傳讀取值, 否則回傳預設值</returns>
    private static string GetInnerText(XmlElement element, string defaultValue) {
        // A null element makes InnerText throw, and the default is returned instead. GetChildText
        // relies on this for missing children.
        try {
            return element.InnerText;
        }
        catch {
            return defaultValue;
        }
    }

    /// <summary>
    ///     讀取 XML 節點文字
    /// </summary>
    /// <param name="node">Node</param>
    /// <returns>如果成功運作請回傳讀取值, 否則回傳空值</returns>
    private static string GetNodeText(XmlNode node) {
        // Returns null instead of throwing when node is null.
        try {
            return node.InnerText;
        }
        catch {
        }
        return null;
    }


    /// <summary>
    ///     讀取 XML 屬性值
    /// </summary>
    /// <param name="node">Node</param>
    /// <param name="key">key</param>
    /// <param name="defaultValue">預設值</param>
    /// <returns>如果成功運作請回傳讀取值, 否則回傳預設值</returns>
    private static string GetChildText(XmlNode node, string key, string defaultValue) {
        // The indexer returns the first child element with the given name, or null. For a missing
        // child, GetInnerText then gives back defaultValue.
        try {
            XmlElement element = node[key];
            return GetInnerText(element, defaultValue);
        }
        catch {
        }
        return defaultValue;
    }


    /// <summary>
    ///     依據指定資料, 讀取設定檔訊息
    /// </summary>
    /// <param name="xml">XML文件</param>
    /// <param name="node">產品描述資料</param>
    /// <param name="tone">解析度設定</param>
    /// <param name="entry">功能設定</param>
    /// <returns>執行結果.如ok, 則為真.如有執行錯誤, 則為假.</returns>
    private static bool ReadProductData(ref XmlDocument xml, ref UsbDeviceNode node, ref ChannelTone tone, ref FunctionEntry entry) {
        // Reads the product section written by WriteProductData: a version element, a
        // serial-number child, and a range child holding two numbers.
        try {
            XmlNode productNode = xml.SelectSingleNode(ResourceStrings.Resolve(323549500));
            productNode = productNode.SelectSingleNode(ResourceStrings.Resolve(323549868));
            XmlElement element;
            // The version element must be present. Reading InnerText on a missing element throws,
            // and the method returns false.
            element = productNode[ResourceStrings.Resolve(323549883)];
            string version = element.InnerText;

            XmlNode childNode;
            childNode = productNode.SelectSingleNode(ResourceStrings.Resolve(323549761));

            element = childNode[ResourceStrings.Resolve(323549781)];
            string code = element.InnerText;

            // The device node is found by the serial code from the file, paired with the default
            // code table entry.
            node = ChannelDirectory.FindChannel(code, CodeTable.DefaultEntry.CodeNumber, true);
            entry = CodeTable.DefaultEntry;

            childNode = productNode.SelectSingleNode(ResourceStrings.Resolve(323549797));
            element = childNode[ResourceStrings.Resolve(323549808)];
            // Major is read from the element that WriteProductData fills with MinFrequency, and
            // minor from the one holding MaxFrequency.
            var major = int.Parse(element.InnerText);

            element = childNode[ResourceStrings.Resolve(323549698)];
            var minor = int.Parse(element.InnerText);
            tone = new ChannelTone(major, minor);

            return true;
        }
        catch (Exception ex) {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    ///     依據指定資料, 讀取設定檔訊息
    /// </summary>
    /// <param name="xml">XML文件</param>
    /// <param name="applicationSetting">應用程式設定參數</param>
    /// <returns>執行結果.如ok, 則為真.如有執行錯誤, 則為假.</returns>
    private static bool ReadApplicationSetting(ref XmlDocument xml, ItemRecord applicationSetting) {
        // Reads the application settings written by WriteApplicationSetting; only the baud rate is
        // applied.
        try {
            XmlNode settingNode = xml.SelectSingleNode(ResourceStrings.Resolve(323549500));
            settingNode = settingNode.SelectSingleNode(ResourceStrings.Resolve(323549716));
            // A file without a settings section is accepted, and the record keeps its current
            // values.
            if (settingNode == null) {
                return true;
            }
            XmlElement element;
            element = settingNode[ResourceStrings.Resolve(323549883)];
            // As in ReadProductData, the version element must be present even though only the baud
            // rate is used.
            string version = element.InnerText;

            string text;
            text = null;
            text = GetChildText(settingNode, ResourceStrings.Resolve(323549742), string.Empty);
            // An empty or missing baud rate text makes Convert.ToInt32 throw, and the method
            // returns false.
            applicationSetting.SetBaudRate(Convert.ToInt32(text));
            return true;
        }
        catch (Exception ex) {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    ///     依據指定資料, 讀取設定檔訊息
    /// </summary>
    /// <param name="node">XML節點</param>
    /// <param name="entries">資料清單</param>
    /// <returns>執行結果.如ok, 則為真.如有執行錯誤, 則為假.</returns>
    private static bool ReadOfflineSetting(XmlNode node, BindingPair entries) {
        // Rebuilds binding entries from the elements WriteEntry produced: a number, a times value,
        // and a groups element listing signal numbers.
        try {
            string text = null;
            XmlNodeList dataNodes = node.SelectNodes(ResourceStrings.Resolve(323549757));
            foreach (XmlNode dataNode in dataNodes) {
                text = GetChildText(dataNode, ResourceStrings.Resolve(323542905), string.Empty);
                CacheEntry entry;
                // An entry that already has this number is reused; otherwise a new entry is
                // created with that number and added.
                entry = entries.FindEntry(Convert.ToInt32(text));
                if (entry == null) {
                    entry = new CacheEntry();
                    entry.SetNumber(Convert.ToInt32(text));
                    entries.AddEntry(entry);
                }

                // Times is applied to the entry whether it was found or newly created.
                text = GetChildText(dataNode, ResourceStrings.Resolve(323542900), string.Empty);
                entry.SetTimes(text);

                // Each data node must have a groups child. If it does not, SelectNodes on null
                // throws and the whole read returns false.
                XmlNode groupsNode = dataNode.SelectSingleNode(ResourceStrings.Resolve(323550146));
                XmlNodeList groupNodes = groupsNode.SelectNodes(ResourceStrings.Resolve(323550161));
                foreach (XmlNode groupNode in groupNodes) {
                    text = GetNodeText(groupNode);
                    var number = Convert.ToInt32(text);
                    // A group number of 65535 or more ends the group loop for this entry, so later
                    // groups in the same entry are not read.
                    if (number >= 65535) {
                        break;
                    }
                    Signal signal;
                    // The signal is looked up across all entries. A number already present in
                    // another entry is not added a second time to this one.
                    signal = entries.FindSignal(number);
                    if (signal == null) {
                        signal = new Signal();
                        signal.SetNumber(Convert.ToInt32(text));
                        entry.GetSignals().AddEntry(signal);
                    }
                }
            }

            return true;
        }
        catch (Exception ex) {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Fills a signal from the elements WriteSignal produces. Any missing or badly formatted value
    /// throws, which gives false.
    /// </summary>
    private static bool ReadSignal(XmlNode node, Signal signal) {
        try {
            string text = null;

            text = GetChildText(node, ResourceStrings.Resolve(323542905), string.Empty);
            signal.SetNumber(Convert.ToInt32(text));

            text = GetChildText(node, ResourceStrings.Resolve(323549853), string.Empty);

            signal.SetSignalType((JALBETIX.TR8500.BaseClass.Datas.SignalTypes)Enum.Parse(
                typeof(JALBETIX.TR8500.BaseClass.Datas.SignalTypes), text));

            text = GetChildText(node, ResourceStrings.Resolve(323542900), string.Empty);
            signal.SetTimes(text);

            text = GetChildText(node, ResourceStrings.Resolve(323550180), string.Empty);
            signal.SetOffset(Convert.ToDecimal(text));

            text = GetChildText(node, ResourceStrings.Resolve(323550194), string.Empty);
            signal.SetRatio(Convert.ToDecimal(text));

            // Decimals falls back to a fixed resolved default when the element is missing. The
            // other fields have no such fallback.
            text = GetChildText(node, ResourceStrings.Resolve(323550080), ResourceStrings.Resolve(323535856));
            signal.SetDecimals(Convert.ToInt32(text));

            return true;
        }
        catch (Exception ex) {
            ex.ToString();
        }
        return false;
    }


    /// <summary>
    ///     儲存目前資料庫
    /// </summary>
    public static void SaveActiveDocument(Form parent) {
        // Saves the active document to the path already held by its window, without asking the
        // user.
        if (parent != null) {
            if (parent.IsMdiContainer) {
                if (parent.ActiveMdiChild != null) {
                    if (parent.ActiveMdiChild is MainForm) {
                        MainForm documentForm = parent.ActiveMdiChild as MainForm;
                        if (documentForm != null) {
                            // If encoding fails, nothing is written and message 5639 is shown; a
                            // write failure is reported by WriteFile itself.
                            if (TryEncodeDocument(documentForm.GetDocument(), out byte[] content)) {
                                WriteFile(parent, content, documentForm.GetFilePath());
                                return;
                            }
                            Dialogs.ShowMessage(parent, ResourceText.GetText(5639));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Asks for a new path, saves there, and then points the window at the chosen path.
    /// </summary>
    public static void SaveActiveDocumentAs(Form parent) {
        if (parent != null) {
            if (parent.IsMdiContainer) {
                if (parent.ActiveMdiChild != null) {
                    if (parent.ActiveMdiChild is MainForm) {
                        MainForm documentForm = parent.ActiveMdiChild as MainForm;
                        if (documentForm != null) {
                            var dialog = new SaveFileDialog();
                            dialog.InitialDirectory = PathHelper.GetUserDataFolder();
                            // The dialog suggests the window's current file name without its
                            // extension.
                            dialog.FileName = Path.GetFileNameWithoutExtension(documentForm.GetFilePath());
                            dialog.Filter = PathHelper.GetSecondText();
                            dialog.ValidateNames = true;
                            dialog.AddExtension = true;
                            dialog.CreatePrompt = false;
                            if (dialog.ShowDialog() == DialogResult.OK) {
                                //讀取記錄資料
                                if (TryEncodeDocument(documentForm.GetDocument(), out byte[] content)) {
                                    WriteFile(parent, content, dialog.FileName);
                                    // The window's path changes only after encoding succeeded.
                                    documentForm.SetFilePath(dialog.FileName);
                                    return;
                                }
                                Dialogs.ShowMessage(parent, ResourceText.GetText(5639));
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    ///     轉存成檔案
    /// </summary>
    /// <param name="parent">上層視窗</param>
    /// <param name="data">資料集</param>
    /// <param name="fileName">檔案路徑</param>
    private static void WriteFile(Form parent, byte[] data, string fileName) {
        // Writes the bytes to the file, replacing any existing content, and shows the exception
        // message if anything fails.
        FileStream stream;
        try {
            // The parent folder is created whenever fileName does not name an existing directory.
            // CreateDirectory does nothing when the folder already exists.
            if (!Directory.Exists(fileName)) {
                Directory.CreateDirectory(Directory.GetParent(fileName).ToString());
            }
            // FileMode.Create truncates an existing file. With null data the result is an empty
            // file.
            stream = new FileStream(fileName, FileMode.Create);
            if (data != null) {
                stream.Write(data, 0, data.Length);
            }
            stream.Close();
            return;
        }
        catch (Exception ex) {
            Dialogs.ShowMessage(parent, ex.Message.ToString());
        }
    }


    #region 資料庫讀寫流程

    /// <summary>
    ///     寫出資料庫檔案，包含標頭與加密資料區塊
    /// </summary>
    /// <param name="filePathName">檔案絶對路徑</param>
    /// <param name="fileProductData">檔案的產品描述</param>
    /// <param name="byteDataList">存放區塊資料的List</param>
    public static void SaveEncryptedFile(string filePathName, ViewFactory fileProductData, IList<BlockRecord> byteDataList) {
        // Writes the second binary layout: a 4-byte header length, the encrypted header, then the
        // encrypted body. LoadEncryptedFile reads it back.
        UsbDeviceProtocol.SetSessionKey(string.Empty);

        var headerList = new List<byte>();
        // The system-info command goes into the header without its own encryption; the whole
        // header is encrypted once further down.
        byte[] block = Encoder.ToSystemInfoBytes(fileProductData.GetDispatcher().GetProfile());
        block = UsbDeviceProtocol.BuildCommand(1, CipherRank.RankD, block, 1, 0);
        headerList.AddRange(block);

        // The GUID again comes right before the frames, where ApplyHeaderFrames expects to skip
        // it.
        headerList.AddRange(Guid.NewGuid().ToByteArray());
        headerList.AddRange(SerializeDocument(fileProductData));
        byte[] encryptedHeader = UsbDeviceProtocol.EncryptPayload(headerList.ToArray());

        // The body is the concatenation of each record's image bytes. A null or empty list gives
        // an empty body, and that is still passed to EncryptPayload.
        var bodyList = new List<byte>();
        if (byteDataList != null) {
            if (byteDataList.Count > 0) {
                foreach (BlockRecord record in byteDataList) {
                    bodyList.AddRange(Encoder.ToImageBytes(record));
                }
            }
        }

        byte[] encryptedBody = UsbDeviceProtocol.EncryptPayload(bodyList.ToArray());
        using (var stream = new FileStream(filePathName, FileMode.Create)) {
            int headerLength = encryptedHeader.Length;
            // The prefix holds the encrypted header's length. For example, a 400-byte encrypted
            // header gives a prefix of 400, then 400 header bytes, and everything after that is
            // the body.
            byte[] lengthBytes = ByteConverter.ToBytes(headerLength);
            Logger.LogLine(string.Format(ResourceStrings.Resolve(323550096), headerLength, lengthBytes[0],
                lengthBytes[1], lengthBytes[2], lengthBytes[3]));
            // All four length bytes are written before the header, because the reader takes
            // exactly four.
            stream.Write(lengthBytes, 0, 4);
            stream.Write(encryptedHeader, 0, encryptedHeader.Length);
            stream.Write(encryptedBody, 0, encryptedBody.Length);
            stream.Flush();
            stream.Close();
        }
    }

    /// <summary>
    ///     讀取資料庫檔案，包含標頭與解密資料區塊
    /// </summary>
    /// <param name="filePath">檔案路徑</param>
    /// <param name="blocks">解密後的區塊資料</param>
    /// <returns>檔案的產品描述</returns>
    public static ViewFactory LoadEncryptedFile(string filePath, out IList<BlockRecord> blocks) {
        // Reverses SaveEncryptedFile. It returns the rebuilt document, or null if the device info
        // cannot be read, and always fills the block list from the body.
        int headerLength;

        UsbDeviceProtocol.SetSessionKey(string.Empty);
        // Blocks is assigned before anything can throw, so callers get a list even when parsing
        // stops early.
        blocks = new List<BlockRecord>();
        byte[] header = null;
        byte[] body = null;
        using (var stream = new FileStream(filePath, FileMode.Open)) {
            int fileLength = (int)stream.Length;
            var lengthBytes = new byte[4];
            stream.Read(lengthBytes, 0, lengthBytes.Length);
            headerLength = ByteConverter.ToInt32(lengthBytes, 0);
            Logger.LogLine(string.Format(ResourceStrings.Resolve(323550137), headerLength, lengthBytes[0],
                lengthBytes[1], lengthBytes[2], lengthBytes[3]));
            // The header length must fit in the file after the 4-byte prefix. For a 100-byte file,
            // 96 is accepted and leaves an empty body, while 97 throws InvalidDataException.
            if (headerLength < 0 || headerLength > fileLength - lengthBytes.Length) {
                throw new InvalidDataException();
            }
            header = new byte[headerLength];
            stream.Read(header, 0, headerLength);
            // The body is whatever follows the header.
            body = new byte[fileLength - headerLength - 4];
            stream.Read(body, 0, body.Length);
            stream.Close();
        }

        if (header != null && body != null) {
            ViewFactory document;
            byte[] decryptedHeader = UsbDeviceProtocol.DecryptPayload(header);
            var info = new byte[UsbDeviceProtocol.BlockSize];
            // The device info sits 8 bytes into the decrypted header, the same offset
            // TryImportDocument uses.
            Array.Copy(decryptedHeader, 8, info, 0, info.Length);
            document = null;
            DeviceProfile profile;
            if (PacketDecoder.TryReadDeviceInfo(info, out profile)) {
                document = ViewFactory.Create(profile.GetOwner(), profile.GetRange(), profile.GetCodedItem(), false);
                document.GetDispatcher().SetProfile(profile);
                // The frame slice starts after the BlockSize bytes of device info and the 8 bytes
                // before them. ApplyHeaderFrames then skips its own 16-byte lead from there.
                var frames = new byte[decryptedHeader.Length - UsbDeviceProtocol.BlockSize - 8];
                Array.Copy(decryptedHeader, UsbDeviceProtocol.BlockSize + 8, frames, 0, frames.Length);
                ApplyHeaderFrames(frames, document);
            }

            byte[] decryptedBody = UsbDeviceProtocol.DecryptPayload(body);
            int position = 0;
            // Each record has a 12-byte header followed by Major child entries of 12 bytes each.
            // For example, Major = 2 means the record takes 12 + 2×12 = 36 bytes. A leftover of
            // fewer than 12 bytes makes Array.Copy throw.
            while (position < decryptedBody.Length) {
                var recordBytes = new byte[12];
                Array.Copy(decryptedBody, position, recordBytes, 0, 12);
                position += 12;
                BlockRecord record;
                record = new BlockRecord();
                // Bytes 0 to 3 set Major, Minor, Patch and Build, and bytes 4 to 11 are copied
                // into Payload.
                record.Major = recordBytes[0];
                record.Minor = recordBytes[1];
                record.Patch = recordBytes[2];
                record.Build = recordBytes[3];
                record.Payload = new byte[8];
                record.Children = new List<DataFrame>();
                Array.Copy(recordBytes, 4, record.Payload, 0, 8);
                {
                    int index;
                    // Major is used as the count of child entries that follow the record header.
                    for (index = 0; index < record.Major; index++) {
                        var frameBytes = new byte[12];
                        Array.Copy(decryptedBody, position, frameBytes, 0, 12);
                        position += 12;
                        DataFrame frame;
                        frame = new DataFrame();
                        // Id and Offset are read as signed 4-byte values and cast to uint. Count
                        // is the UInt16 at offset 8, and bytes 10 and 11 are not read.
                        frame.Id = (uint)ByteConverter.ToInt32(frameBytes, 0);
                        frame.Offset = (uint)ByteConverter.ToInt32(frameBytes, 4);
                        frame.Count = ByteConverter.ToUInt16(frameBytes, 8);
                        record.Children.Add(frame);
                    }
                }
                blocks.Add(record);
            }
            // Null when the device info could not be parsed, even though the blocks were still
            // read.
            return document;
        }

        return null;
    }


    /// <summary>
    ///     將目前資料庫匯出成 XML 檔案
    /// </summary>
    /// <param name="parent">上層視窗</param>
    /// <returns>匯出成功回傳真，失敗回傳否</returns>
    public static bool ExportDocumentXml(Form parent) {
        // Writes the active document as indented XML into memory, then writes those bytes to the
        // chosen file. Any exception leads to false.
        try {
            if (parent != null) {
                if (parent.IsMdiContainer) {
                    if (parent.ActiveMdiChild != null) {
                        if (parent.ActiveMdiChild is MainForm) {
                            MainForm documentForm = parent.ActiveMdiChild as MainForm;
                            if (documentForm != null) {
                                var dialog = new SaveFileDialog();
                                dialog.InitialDirectory = PathHelper.GetUserDataFolder();
                                dialog.FileName = Path.GetFileNameWithoutExtension(documentForm.GetFilePath());
                                dialog.Filter = PathHelper.GetThirdText();
                                dialog.ValidateNames = true;
                                dialog.AddExtension = true;
                                dialog.CreatePrompt = false;

                                if (dialog.ShowDialog() != DialogResult.OK) {
                                    return false;
                                }

                                string filePath = dialog.FileName;
                                // The XML is built in memory so that nothing is written to disk
                                // unless WriteDocument succeeds.
                                var stream = new MemoryStream();

                                XmlWriter writer;
                                XmlWriterSettings settings = new XmlWriterSettings();
                                settings.Indent = true;
                                settings.NewLineChars = Environment.NewLine;
                                writer = XmlWriter.Create(stream, settings);

                                writer.WriteStartDocument();
                                // The root element uses the same resolved name that ImportFromXml
                                // looks up.
                                writer.WriteStartElement(ResourceStrings.Resolve(323549500));
                                Logger.LogLine(ResourceStrings.Resolve(323550049));
                                if (WriteDocument(writer, documentForm.GetDocument())) {
                                    writer.WriteEndElement();
                                    writer.WriteEndDocument();
                                    writer.Flush();
                                    // CloseOutput is left at its default of false, so closing the
                                    // writer keeps the MemoryStream open for the read below.
                                    writer.Close();
                                    // The session key is set from the document's password before
                                    // the encryption call.
                                    UsbDeviceProtocol.SetSessionKey(documentForm.GetDocument().GetDispatcher().GetItemRecord().Code());
                                    var result = new List<byte>();
                                    byte[] content;
                                    content = new byte[(int)stream.Length];
                                    // The stream is rewound because writing left its position at
                                    // the end.
                                    stream.Seek(0, SeekOrigin.Begin);
                                    stream.Read(content, 0, (int)stream.Length);
                                    stream.Dispose();

                                    UsbDeviceProtocol.EncryptPayload(content);
                                    result.AddRange(content);
                                    var output = result.ToArray();
                                    // The file is created or truncated only on this success path.
                                    var fileStream = new FileStream(filePath, FileMode.Create);
                                    fileStream.Write(output, 0, output.Length);
                                    fileStream.Close();
                                    return true;
                                }
                                // On failure the writer and stream are closed, a message box is
                                // shown, and the method returns false.
                                writer.WriteEndDocument();
                                writer.Flush();
                                writer.Close();
                                stream.Dispose();
                                MessageBox.Show(ResourceStrings.Resolve(323549956));
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex) {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    ///     寫出資料庫文件
    /// </summary>
    /// <param name="writer">XML文件</param>
    /// <param name="document">產品描述</param>
    /// <returns>寫出成功回傳真，失敗回傳否</returns>
    private static bool WriteDocument(XmlWriter writer, ViewFactory document) {
        // Writes the sections in the order ImportFromXml expects: software name, product data,
        // application settings, offline bindings, then signal details. The first section that
        // fails stops the write with false.
        try {
            if (!WriteSoftwareName(writer)) {
                return false;
            }

            // The product section gets its version number from the encoder.
            if (!WriteProductData(writer, document.GetDispatcher().GetProfile(),
                document.GetEncoder().ProductDataVersion())) {
                Logger.LogWarning(ResourceStrings.Resolve(323549975));
                return false;
            }
            // The settings section is required only when the device has application settings. Its
            // write failure is logged as a warning.
            if (document.GetDeviceProvider().GetFeatures().HasApplicationSettings() &&
                !WriteApplicationSetting(writer, document.GetDispatcher().GetItemRecord())) {
                Logger.LogWarning(ResourceStrings.Resolve(323549986));
                return false;
            }

            // Each binding becomes one data element, preceded by a version element taken from the
            // channel-list version.
            if (document.GetDeviceProvider().GetFeatures().HasOfflineSettings()) {
                writer.WriteStartElement(ResourceStrings.Resolve(323549889));

                WriteElement(writer, ResourceStrings.Resolve(323549883), document.GetEncoder().ChannelListVersion().ToString());
                foreach (CacheEntry entry in document.GetDispatcher().GetUserBindings()) {
                    writer.WriteStartElement(ResourceStrings.Resolve(323549757));

                    WriteEntry(writer, entry);

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }

            // The signal section is written under the same feature flag as the bindings, so import
            // finds both or neither.
            if (document.GetDeviceProvider().GetFeatures().HasOfflineSettings()) {
                writer.WriteStartElement(ResourceStrings.Resolve(323549939));

                WriteElement(writer, ResourceStrings.Resolve(323549883), document.GetEncoder().EntryVersion().ToString());

                foreach (CacheEntry entry in document.GetDispatcher().GetUserBindings()) {
                    foreach (Signal signal in entry.GetSignals()) {
                        // All three type branches write the signal only when the device supports a
                        // signal table, so on other devices the section holds just its version
                        // element.
                        if (signal.GetSignalType() ==
                            JALBETIX.TR8500.BaseClass.Datas.SignalTypes.HexTimes) {
                            if (document.GetDeviceProvider().GetFeatures().SupportsSignalTable()) {
                                writer.WriteStartElement(ResourceStrings.Resolve(323549835));
                                WriteSignal(writer, signal);
                                writer.WriteEndElement();
                            }
                        }
                        else if (signal.GetSignalType() ==
                                 JALBETIX.TR8500.BaseClass.Datas.SignalTypes.Analog) {
                            if (document.GetDeviceProvider().GetFeatures().SupportsSignalTable()) {
                                writer.WriteStartElement(ResourceStrings.Resolve(323549835));
                                WriteSignal(writer, signal);
                                writer.WriteEndElement();
                            }
                        }
                        else {
                            if (document.GetDeviceProvider().GetFeatures().SupportsSignalTable()) {
                                writer.WriteStartElement(ResourceStrings.Resolve(323549835));
                                WriteSignal(writer, signal);
                                writer.WriteEndElement();
                            }
                        }
                    }
                }

                writer.WriteEndElement();
            }

            return true;
        }

        catch (Exception ex) {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    ///     寫出軟體名稱
    /// </summary>
    /// <param name="writer">XML文件</param>
    /// <returns>寫出成功回傳真，失敗回傳否</returns>
    private static bool WriteSoftwareName(XmlWriter writer) {
        // The software name comes from the product attribute of the executing assembly. If the
        // attribute is missing, a null dereference leads to false.
        try {
            Assembly productDataAssembly = Assembly.GetExecutingAssembly();
            AssemblyProductAttribute productDataAttribute =
                (AssemblyProductAttribute)Attribute.GetCustomAttribute(productDataAssembly,
                    typeof(AssemblyProductAttribute));
            string softWareName = productDataAttribute.Product.ToString();
            WriteElement(writer, ResourceStrings.Resolve(323550008), softWareName);
            return true;
        }

        catch (Exception ex) {
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    ///     寫出產品描述
    /// </summary>
    /// <param name="writer">XML文件</param>
    /// <param name="profile">產品描述</param>
    /// <param name="version">版本</param>
    /// <returns>寫出成功回傳真，失敗回傳否</returns>
    private static bool WriteProductData(XmlWriter writer, DeviceProfile profile, byte version) {
        // Layout: the product element holds a version, a serial-number element with the owner's
        // code, and a range element with the minimum and maximum frequency. ReadProductData reads
        // these back as code, major and minor.
        try {
            writer.WriteStartElement(ResourceStrings.Resolve(323549868));

            WriteElement(writer, ResourceStrings.Resolve(323549883), version.ToString());
            {
                writer.WriteStartElement(ResourceStrings.Resolve(323549761));
                {
                    string code = profile.GetOwner().GetSerialNumber();
                    {
                        WriteElement(writer, ResourceStrings.Resolve(323549781), code);
                    }
                }

                writer.WriteEndElement();
                writer.WriteStartElement(ResourceStrings.Resolve(323549797));

                // Written as MinFrequency here and read back as major when importing.
                WriteElement(writer, ResourceStrings.Resolve(323549808), profile.GetRange().MinFrequency().ToString());

                WriteElement(writer, ResourceStrings.Resolve(323549698), profile.GetRange().MaxFrequency().ToString());

                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            return true;
        }

        catch (Exception ex) {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    ///     寫出應用程式設定參數
    /// </summary>
    /// <param name="writer">XML文件</param>
    /// <param name="applicationSetting">應用程式設定參數</param>
    /// <returns>寫出成功回傳真，失敗回傳否</returns>
    private static bool WriteApplicationSetting(XmlWriter writer, ItemRecord applicationSetting) {
        // Writes a settings element with a fixed version, the baud rate, and a second element
        // holding a fixed resolved value.
        try {
            writer.WriteStartElement(ResourceStrings.Resolve(323549716));

            // This version value is a fixed resolved string, not taken from the encoder as in the
            // other sections.
            WriteElement(writer, ResourceStrings.Resolve(323549883), ResourceStrings.Resolve(323535766));

            {
                string name;

                name = null;
                name = ResourceStrings.Resolve(323549742);

                WriteElement(writer, name, applicationSetting.BaudRate().ToString());

                name = ResourceStrings.Resolve(323548364);

                // Only the baud rate is read back on import; this second value is written but
                // ReadApplicationSetting never reads it.
                WriteElement(writer, name, ResourceStrings.Resolve(323535856));
            }
            writer.WriteEndElement();

            return true;
        }

        catch (Exception ex) {
            string text = ex.ToString();
            Logger.LogLine(text);
        }

        return false;
    }

    /// <summary>
    ///     寫出資料項目
    /// </summary>
    /// <param name="writer">XML文件</param>
    /// <param name="entry">資料項目</param>
    /// <returns>寫出成功回傳真，失敗回傳否</returns>
    private static bool WriteEntry(XmlWriter writer, CacheEntry entry) {
        // Writes the number, the times value, and a groups element listing the number of each
        // signal in the entry, which is the shape ReadOfflineSetting reads.
        try {
            {
                int number = entry.GetNumber();
                WriteElement(writer, ResourceStrings.Resolve(323542905), number.ToString());
            }

            {
                string times = entry.GetTimes().ToString();
                WriteElement(writer, ResourceStrings.Resolve(323542900), times);
            }

            // An entry with no signals still gets an empty groups element, which the reader needs.
            writer.WriteStartElement(ResourceStrings.Resolve(323550146));

            foreach (Signal signal in entry.GetSignals()) {
                WriteElement(writer, ResourceStrings.Resolve(323550161), signal.GetNumber().ToString());
            }

            writer.WriteEndElement();
            return true;
        }

        catch (Exception ex) {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    ///     寫出訊號資料
    /// </summary>
    /// <param name="writer">XML文件</param>
    /// <param name="signal">訊號資料</param>
    /// <returns>寫出成功回傳真，失敗回傳否</returns>
    private static bool WriteSignal(XmlWriter writer, Signal signal) {
        // Writes the six fields ReadSignal reads back, each as a child element.
        try {
            {
                int number;
                number = signal.GetNumber();
                WriteElement(writer, ResourceStrings.Resolve(323542905), number.ToString());
            }

            {
                string times;
                times = signal.GetTimes().ToString();
                WriteElement(writer, ResourceStrings.Resolve(323542900), times);
            }

            // The type is written as its byte value, which Enum.Parse turns back into the enum on
            // import.
            WriteElement(writer, ResourceStrings.Resolve(323549853), ((byte)signal.GetSignalType()).ToString());

            // Offset and ratio are formatted with the current culture, and ReadSignal parses them
            // with Convert.ToDecimal under the current culture. A file therefore reads back
            // correctly only where the number formats match.
            WriteElement(writer, ResourceStrings.Resolve(323550180), signal.GetOffset().ToString());

            WriteElement(writer, ResourceStrings.Resolve(323550194), signal.GetRatio().ToString());

            WriteElement(writer, ResourceStrings.Resolve(323550080), signal.GetDecimals().ToString());

            return true;
        }

        catch (Exception ex) {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Writes the pair's first and second values as two child elements, in that order.
    /// </summary>
    private static bool WriteIntPair(XmlWriter writer, IntPair pair) {
        try {
            int first = pair.First();

            WriteElement(writer, ResourceStrings.Resolve(323548383), first.ToString());
            int second = pair.Second();

            WriteElement(writer, ResourceStrings.Resolve(323548398), second.ToString());
        }

        catch (Exception ex) {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Writes the session id, the timeout in milliseconds and the group kind as three child
    /// elements.
    /// </summary>
    private static bool WriteSessionOptions(XmlWriter writer, SessionOptions2 options) {
        try {
            int sessionId = options.GetSessionId();

            WriteElement(writer, ResourceStrings.Resolve(323548414), sessionId.ToString());
            int timeout = options.GetTimeoutMs();

            WriteElement(writer, ResourceStrings.Resolve(323548302), timeout.ToString());

            WriteElement(writer, ResourceStrings.Resolve(323548313), options.GetGroupKind().ToString());
        }

        catch (Exception ex) {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Writes the record's ID and its text as two child elements.
    /// </summary>
    private static bool WriteTextRecord(XmlWriter writer, TextRecord record) {
        try {
            {
                int id;
                id = record.ID;
                WriteElement(writer, ResourceStrings.Resolve(323542905), id.ToString());
            }

            WriteElement(writer, ResourceStrings.Resolve(323548338), record.Text);
        }

        catch (Exception ex) {
            ex.ToString();
        }

        return false;
    }


    /// <summary>
    /// Writes one element whose text is the given value; WriteValue escapes markup characters in
    /// it.
    /// </summary>
    private static void WriteElement(XmlWriter writer, string name, string value) {
        writer.WriteStartElement(name);
        writer.WriteValue(value);
        writer.WriteEndElement();
    }

    #endregion 資料庫讀寫流程

    #endregion Methods
}
