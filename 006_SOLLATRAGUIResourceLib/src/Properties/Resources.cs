/*
 * Exposes the dictation tool's translated texts, button images and icons as static read-only
 * properties, so calling code names a property instead of typing a key string. Every getter passes
 * one fixed key, together with the class-wide resourceCulture value, to ResourceManager. Text
 * entries come back from GetString. Images and icons come from GetObject and are then cast to
 * Bitmap or Icon. No getter stores its result, so each read repeats the lookup and reflects
 * whatever resourceCulture holds at that moment. Most images come in pairs, a base key and the
 * same key ending in _Active, and several control faces add further literal variants such as Down,
 * Dwn, Hi, Normal and OV.
 */
namespace SOLLATRA.GUIResourceLib.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {

        /// <summary>
        ///   Looks up a localized string similar to (TO DO!).
        /// </summary>
        internal static string TO_DO {
            get {
                return ResourceManager.GetString("TO_DO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tone {
            // The key literal is the only link between this property and the resource entry.
            // Renaming the property leaves the lookup working, but editing the quoted text points
            // it at a different entry or at none.
            get {
                // GetObject receives resourceCulture as well as the key, so the object returned
                // can change whenever that shared value changes, even though the property itself
                // has no parameters.
                object obj = ResourceManager.GetObject("Tone", resourceCulture);
                // The explicit cast passes a null result through as a null Bitmap, but it throws
                // InvalidCastException if the entry under this key holds some other type, for
                // example an Icon. A missing image shows up as null here, not as an exception.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tone_Active {
            get {
                // This is the _Active partner of Tone. A caller that switches a button between its
                // two faces reads one property or the other, and if either entry is absent, that
                // state yields null.
                object obj = ResourceManager.GetObject("Tone_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tone_Active_1_ {
            // The _1_ suffix belongs to the key itself. Nothing in these getters builds keys from
            // parts or counters, so this reads an entry separate from Tone_Active and must exist
            // on its own.
            get {
                object obj = ResourceManager.GetObject("Tone_Active_1_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tone_Active_Active {
            // The doubled _Active is also a literal key, not a suffix applied twice. Each variant
            // therefore needs its own entry in the resources.
            get {
                object obj = ResourceManager.GetObject("Tone_Active_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tone Control.
        /// </summary>
        internal static string TONE_CONTROL {
            // GetString does its own type check. It throws InvalidOperationException if the entry
            // under TONE_CONTROL is not a string, and it returns null if no entry is found.
            get {
                return ResourceManager.GetString("TONE_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tone_Control_Back {
            // This is the image counterpart of the TONE_CONTROL text. The two are fetched by
            // different calls, GetObject here and GetString there, and each key must name an entry
            // of the matching type.
            get {
                object obj = ResourceManager.GetObject("Tone_Control_Back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tone_Control_Back_Active {
            // The _Active face of the tone control background. It is fetched independently of
            // Tone_Control_Back, so the two images can be replaced separately without touching any
            // code.
            get {
                object obj = ResourceManager.GetObject("Tone_Control_Back_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tone_Down {
            // A face for the tone control's Down state. It follows the same pattern as the other
            // Tone images: a fixed key, the shared culture, and a cast that fails loudly only on a
            // wrong type.
            get {
                object obj = ResourceManager.GetObject("Tone_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tone_Down_Active {
            // Pairs with Tone_Down. Because every read repeats the lookup, a caller that redraws
            // often can keep the returned reference instead of reading the property again.
            get {
                object obj = ResourceManager.GetObject("Tone_Down_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tone_OV {
            // OV is used as it stands in the key. The getter does no interpretation of the suffix;
            // it simply names another image entry.
            get {
                object obj = ResourceManager.GetObject("Tone_OV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tone_OV_Active {
            // This is the last of the Tone variants. All ten Tone image getters differ only in
            // their key literal, so adding a new state means adding both an entry and a getter
            // with a matching literal.
            get {
                object obj = ResourceManager.GetObject("Tone_OV_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        internal static string TOOL_CUSTOMIZE_ADD {
            // TOOL_CUSTOMIZE_ADD begins the toolbar customisation texts. Each one is an
            // independent key, so one button caption can be translated differently without
            // affecting the others.
            get {
                return ResourceManager.GetString("TOOL_CUSTOMIZE_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string TOOL_CUSTOMIZE_CLOSE {
            // The caption for closing the customisation view. Like every string getter here, it
            // re-reads on each access, so a culture change made before the view opens is picked up
            // automatically.
            get {
                return ResourceManager.GetString("TOOL_CUSTOMIZE_CLOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string TOOL_CUSTOMIZE_DELETE {
            // A missing translation for this key returns null instead of throwing. A caller that
            // builds text by concatenation would silently lose the caption, and one that calls
            // methods on it would fail.
            get {
                return ResourceManager.GetString("TOOL_CUSTOMIZE_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Down.
        /// </summary>
        internal static string TOOL_CUSTOMIZE_DOWN {
            // Down and Up are separate entries. Swapping their labels only needs a change to the
            // resource texts, not to this code.
            get {
                return ResourceManager.GetString("TOOL_CUSTOMIZE_DOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        internal static string TOOL_CUSTOMIZE_RESET {
            // The caption for resetting the customisation. The returned string is not formatted or
            // altered in any way before it is handed back.
            get {
                return ResourceManager.GetString("TOOL_CUSTOMIZE_RESET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Up.
        /// </summary>
        internal static string TOOL_CUSTOMIZE_UP {
            // Last of the TOOL_CUSTOMIZE_ group. The group shares a key prefix, but the code
            // relies on no prefix; each literal is looked up whole.
            get {
                return ResourceManager.GetString("TOOL_CUSTOMIZE_UP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tool_Dwn_Hi {
            // Tool_Dwn_Hi starts a family of toolbar faces made from On or Off, a state (Dwn, Hi
            // or Normal) and an optional _Active suffix. Every combination that exists is its own
            // key.
            get {
                object obj = ResourceManager.GetObject("Tool_Dwn_Hi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tool_Dwn_Hi_Active {
            // The _Active version of Tool_Dwn_Hi. The result is cast straight to Bitmap, so
            // storing an icon under this key would surface as an InvalidCastException on first
            // read.
            get {
                object obj = ResourceManager.GetObject("Tool_Dwn_Hi_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tool_Off_Hi {
            // Off with Hi. Off and On variants are independent entries, so the two toggle faces of
            // a tool button can differ in size or artwork.
            get {
                object obj = ResourceManager.GetObject("Tool_Off_Hi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tool_Off_Hi_Active {
            // Pairs with Tool_Off_Hi. The key is spelled out in full, not assembled from state
            // names at run time.
            get {
                object obj = ResourceManager.GetObject("Tool_Off_Hi_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tool_Off_Normal {
            // The Off face in the Normal state. Along with Tool_On_Normal, it is one of the two
            // resting images for a toggle.
            get {
                object obj = ResourceManager.GetObject("Tool_Off_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tool_Off_Normal_Active {
            // The _Active variant of the Off Normal face. As with every image here, a null comes
            // back only when the entry is absent for the chosen culture and its fallbacks.
            get {
                object obj = ResourceManager.GetObject("Tool_Off_Normal_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tool_On_Dwn {
            // In the On family the order of words differs from Tool_Dwn_Hi (Tool_On_Dwn, not
            // Tool_Dwn_On). The key must match this exact order.
            get {
                object obj = ResourceManager.GetObject("Tool_On_Dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tool_On_Dwn_Active {
            // Pairs with Tool_On_Dwn. There is no shared helper behind the image getters; each
            // repeats the fetch and cast inline, so a change in approach must be made in every
            // getter.
            get {
                object obj = ResourceManager.GetObject("Tool_On_Dwn_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tool_On_Hi {
            // The On face in the Hi state. It is read independently of the Off Hi image.
            get {
                object obj = ResourceManager.GetObject("Tool_On_Hi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tool_On_Hi_Active {
            // The _Active partner of Tool_On_Hi.
            get {
                object obj = ResourceManager.GetObject("Tool_On_Hi_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tool_On_Normal {
            // The On face in the Normal state, the other resting image of the toggle family.
            get {
                object obj = ResourceManager.GetObject("Tool_On_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tool_On_Normal_Active {
            // Last of the Tool_ image family. With Tool_Off_Normal_Active it completes the set of
            // resting faces in both the plain and the _Active forms.
            get {
                object obj = ResourceManager.GetObject("Tool_On_Normal_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click once to can! / D-click to this message object only can.
        /// </summary>
        internal static string TOOLBAR_CAN {
            // Returns the tooltip-style text for one toolbar item as a single string. The " / "
            // inside it is plain text, and nothing here splits it into lines or parts.
            get {
                return ResourceManager.GetString("TOOLBAR_CAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can toggle the Dictation, Playback and Transcription mode. / Also you can change display pane by the mouse,double click at the tab if available.
        /// </summary>
        internal static string TOOLBAR_MESSAGE {
            // The longest of the toolbar texts. Its two sentences are separated only by " / " in
            // the stored value, so any layout, such as wrapping, happens wherever the string is
            // shown.
            get {
                return ResourceManager.GetString("TOOLBAR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click once to now! / D-click to this message object only now.
        /// </summary>
        internal static string TOOLBAR_NOW {
            // Shares its sentence pattern with TOOLBAR_CAN and TOOLBAR_SUBJECT but is a separate
            // entry, so translators can word each one on its own terms.
            get {
                return ResourceManager.GetString("TOOLBAR_NOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click once to subject! / D-click to this message object only subject.
        /// </summary>
        internal static string TOOLBAR_SUBJECT {
            // The third toolbar hint in the same pattern. It is read fresh on every access.
            get {
                return ResourceManager.GetString("TOOLBAR_SUBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send and Receive.
        /// </summary>
        internal static string TOOLS_SEND_AND_RECEIVE {
            // The caption for the send-and-receive command. Only the lookup happens here; nothing
            // in this getter performs any sending.
            get {
                return ResourceManager.GetString("TOOLS_SEND_AND_RECEIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top priority.
        /// </summary>
        internal static string TOP_PRIORITY {
            // The label for the top priority level. It is distinct from
            // USERSETTING_GENERAL_HIGH_PRIORITY further down, which has its own key and
            // translation.
            get {
                return ResourceManager.GetString("TOP_PRIORITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total of messages.
        /// </summary>
        internal static string TOTAL_OF_MESSAGES {
            // The caption for a message count. The number itself is not part of this string, so a
            // caller shows it alongside the text.
            get {
                return ResourceManager.GetString("TOTAL_OF_MESSAGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcribe the next file(F6).
        /// </summary>
        internal static string TRANSCRIBE_THE_NEXT_FILE {
            // The shortcut name "(F6)" is part of the stored text and is not computed here. It
            // changes only when the resource text changes, whatever key actually triggers the
            // action.
            get {
                return ResourceManager.GetString("TRANSCRIBE_THE_NEXT_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcription.
        /// </summary>
        internal static string TRANSCRIPTION {
            // A bare label. It and the two TRANSCRIPTION_MODULE keys below read alike in the
            // summaries but are three separate entries.
            get {
                return ResourceManager.GetString("TRANSCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;{0}&quot; completed.( Saving location {1} )
        ///Set current in DILIGENT..
        /// </summary>
        internal static string TRANSCRIPTION_COMPLETED {
            // The value holds two composite-format placeholders, {0} and {1}, so a caller passes
            // it to String.Format with two arguments. For example, arguments "memo1" and "D:\\Out"
            // fill the quotes with memo1 and the saving location with D:\\Out. Formatting with
            // fewer arguments throws FormatException.
            get {
                return ResourceManager.GetString("TRANSCRIPTION_COMPLETED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcription.
        /// </summary>
        internal static string TRANSCRIPTION_MODULE {
            // Its own entry, even though its text matches TRANSCRIPTION. Changing one translation
            // leaves the other unchanged.
            get {
                return ResourceManager.GetString("TRANSCRIPTION_MODULE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcription.
        /// </summary>
        internal static string TRANSCRIPTION_MODULE_NAME {
            // A third key for the same wording. Code that compares these strings to tell the
            // module apart from the label would break as soon as the translations diverge.
            get {
                return ResourceManager.GetString("TRANSCRIPTION_MODULE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;{0}&quot; started.
        ///Transcriptionist: {1}.
        /// </summary>
        internal static string TRANSCRIPTION_STARTED {
            // Like TRANSCRIPTION_COMPLETED, it needs two format arguments: {0} for the quoted name
            // and {1} for the transcriptionist. The stored value contains a line break, so the
            // result spans two lines.
            get {
                return ResourceManager.GetString("TRANSCRIPTION_STARTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcriptionist.
        /// </summary>
        internal static string TRANSCRIPTIONIST {
            // The label for a transcriptionist. It is looked up separately from
            // TRANSCRIPTIONIST_GROUP and is not used to build it.
            get {
                return ResourceManager.GetString("TRANSCRIPTIONIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcriptionist group.
        /// </summary>
        internal static string TRANSCRIPTIONIST_GROUP {
            // The group label, with its own full text instead of TRANSCRIPTIONIST plus a suffix.
            get {
                return ResourceManager.GetString("TRANSCRIPTIONIST_GROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trash box.
        /// </summary>
        internal static string TRASH_BOX {
            // The text label for the trash box. The matching picture is the TrashBox Icon below,
            // fetched under a differently cased key.
            get {
                return ResourceManager.GetString("TRASH_BOX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon TrashBox {
            // Unlike the Bitmap getters, this one casts to System.Drawing.Icon. The entry under
            // TrashBox must therefore be stored as an icon, or the cast throws
            // InvalidCastException.
            get {
                object obj = ResourceManager.GetObject("TrashBox", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

						/// <summary>
						/// TRU_BASS follows the same string lookup as the rest. Its key is the
						/// property name exactly.
						/// </summary>
						internal static string TRU_BASS
						{
								get
								{
										// This returns whatever GetString yields for TRU_BASS
										// under resourceCulture: null when the key is absent, or
										// an InvalidOperationException when the entry is not a
										// string.
										return ResourceManager.GetString("TRU_BASS", resourceCulture);
								}
						}
        
        /// <summary>
        ///   Looks up a localized string similar to Tuesday.
        /// </summary>
        internal static string TUESDAY {
            // A day-name label taken from resources, not from the culture's own calendar names.
            // Its text depends on this entry, not on DateTimeFormatInfo.
            get {
                return ResourceManager.GetString("TUESDAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type&lt;memo delimited&gt;.
        /// </summary>
        internal static string TYPE {
            // The summary's &lt; and &gt; are XML escapes. The returned string holds literal angle
            // brackets around "memo delimited".
            get {
                return ResourceManager.GetString("TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of conditions.
        /// </summary>
        internal static string TYPE_OF_CONDITIONS {
            // The caption for the kind of conditions, such as in a rule editor next to USE_A_RULE.
            // Each caption is independent of the others.
            get {
                return ResourceManager.GetString("TYPE_OF_CONDITIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon TypistTray {
            // The second Icon-typed getter. A window or tray icon needs an Icon object, which is
            // why it is cast this way rather than to Bitmap.
            get {
                object obj = ResourceManager.GetObject("TypistTray", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo.
        /// </summary>
        internal static string UNDO {
            // The Undo caption. It is only text; the undo behaviour lives wherever this label is
            // attached.
            get {
                return ResourceManager.GetString("UNDO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unfinished.
        /// </summary>
        internal static string UNFINISHED {
            // The Unfinished status label. It is read on demand, so a status column refreshed
            // after a culture change shows the new wording.
            get {
                return ResourceManager.GetString("UNFINISHED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To day.
        /// </summary>
        internal static string UP_TO_DAY {
            // UP_TO_DAY and UP_TO_VALUE are separate entries whose names share a prefix. The key
            // literal decides which text returns, not any relation between the names.
            get {
                return ResourceManager.GetString("UP_TO_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Up to.
        /// </summary>
        internal static string UP_TO_VALUE {
            // Pairs in naming with UP_TO_DAY but is looked up independently.
            get {
                return ResourceManager.GetString("UP_TO_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        internal static string UPDATE {
            // Three update-related texts follow: UPDATE, UPDATE_CHECK and UPDATES. Each has its
            // own key, so a singular and a plural wording can be translated differently.
            get {
                return ResourceManager.GetString("UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update check.
        /// </summary>
        internal static string UPDATE_CHECK {
            // The caption for checking for updates. No check is performed in this getter; it only
            // returns text.
            get {
                return ResourceManager.GetString("UPDATE_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updates.
        /// </summary>
        internal static string UPDATES {
            // The plural form of the update texts. It is distinct from UPDATE only by its trailing
            // S, so the literal must keep that letter.
            get {
                return ResourceManager.GetString("UPDATES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload.
        /// </summary>
        internal static string UPLOAD {
            // The Upload caption. Its images are the Upload_Selected_Files bitmap and the Upload1
            // icon that follow.
            get {
                return ResourceManager.GetString("UPLOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Upload_Selected_Files {
            // A Bitmap for uploading selected files. It is typed and cast separately from Upload1,
            // which is an Icon.
            get {
                object obj = ResourceManager.GetObject("Upload_Selected_Files", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon Upload1 {
            // The 1 is part of the key. This getter casts to Icon, so a bitmap stored under
            // Upload1 would fail the cast.
            get {
                object obj = ResourceManager.GetObject("Upload1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USBCLASS_COMPOSITE.
        /// </summary>
        internal static string USBCLASS_COMPOSITE {
            // The stored text matches the key name itself. The getter still goes through the
            // culture lookup, so a translation could replace it like any other entry.
            get {
                return ResourceManager.GetString("USBCLASS_COMPOSITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USBCLASS_STORAGE.
        /// </summary>
        internal static string USBCLASS_STORAGE {
            // Same shape as USBCLASS_COMPOSITE: a string entry whose value, per its summary,
            // repeats its key. It is read under the current resourceCulture.
            get {
                return ResourceManager.GetString("USBCLASS_STORAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use a rule.
        /// </summary>
        internal static string USE_A_RULE {
            // The caption for applying a rule. Together with TYPE_OF_CONDITIONS it is one of the
            // independent texts a rule screen can read.
            get {
                return ResourceManager.GetString("USE_A_RULE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use noise cancellation.
        /// </summary>
        internal static string USE_NOISE_CANCELLATION {
            // The label for the noise cancellation option. The keyboard texts for raising and
            // lowering the level are separate keys further down.
            get {
                return ResourceManager.GetString("USE_NOISE_CANCELLATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use transponder.
        /// </summary>
        internal static string USE_TRANSPONDER {
            // The label for the transponder option. Only the text is fetched here.
            get {
                return ResourceManager.GetString("USE_TRANSPONDER", resourceCulture);
            }
        }

						/// <summary>
						/// USED_FOR_DICTATION is another string getter of the same form. Its key is
						/// exactly the property name.
						/// </summary>
						internal static string USED_FOR_DICTATION
						{
								get
								{
										return ResourceManager.GetString("USED_FOR_DICTATION", resourceCulture);
								}
						}

						/// <summary>
						///   Looks up a localized string similar to User.
						/// </summary>
						internal static string USER
            {
            	// The USER getter forwards the key "USER" and the shared culture unchanged.
            	get
            	{
            		return ResourceManager.GetString("USER", resourceCulture);
            	}
            }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap User_customize {
            // User_customize starts its own image family with Down, Dwn, Hi, Normal and OV states,
            // each with an _Active partner. It mirrors the Tone and Tool families in structure but
            // uses different keys.
            get {
                object obj = ResourceManager.GetObject("User_customize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap User_customize_Active {
            // The _Active partner of User_customize. A missing entry gives null for that face
            // only; the plain face still loads.
            get {
                object obj = ResourceManager.GetObject("User_customize_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap User_customize_Down {
            // Both Down and Dwn exist for User_customize as distinct keys. They are two separate
            // images, and neither is an alias of the other.
            get {
                object obj = ResourceManager.GetObject("User_customize_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap User_customize_Down_Active {
            // Pairs with User_customize_Down. It is cast to Bitmap like its siblings.
            get {
                object obj = ResourceManager.GetObject("User_customize_Down_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap User_customize_Dwn {
            // The Dwn variant, fetched from its own entry. Changing the image for Down does not
            // affect this one.
            get {
                object obj = ResourceManager.GetObject("User_customize_Dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap User_customize_Dwn_Active {
            // The _Active partner of User_customize_Dwn.
            get {
                object obj = ResourceManager.GetObject("User_customize_Dwn_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap User_customize_Hi {
            // The Hi state face. It follows the same fetch-and-cast pattern, with no caching
            // between reads.
            get {
                object obj = ResourceManager.GetObject("User_customize_Hi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap User_customize_Hi_Active {
            // Pairs with User_customize_Hi.
            get {
                object obj = ResourceManager.GetObject("User_customize_Hi_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap User_customize_Normal {
            // The Normal state face, usually the resting image that a control starts with.
            get {
                object obj = ResourceManager.GetObject("User_customize_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap User_customize_Normal_Active {
            // The _Active partner of the Normal face.
            get {
                object obj = ResourceManager.GetObject("User_customize_Normal_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap User_customize_OV {
            // The OV face, with OV used as it stands in the key.
            get {
                object obj = ResourceManager.GetObject("User_customize_OV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap User_customize_OV_Active {
            // The last User_customize image. The family has eleven entries, and each must exist
            // separately for its state to draw.
            get {
                object obj = ResourceManager.GetObject("User_customize_OV_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User PC settings.
        /// </summary>
        internal static string USER_PC_SETTINGS {
            // The caption for the per-PC settings. It is a separate entry from USER_SETTINGS
            // below.
            get {
                return ResourceManager.GetString("USER_PC_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User settings.
        /// </summary>
        internal static string USER_SETTINGS {
            // The heading for user settings. The USERSETTING_ keys that follow are the captions of
            // its sections and options, each looked up on its own.
            get {
                return ResourceManager.GetString("USER_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Always.
        /// </summary>
        internal static string USERSETTING_ALWAYS {
            // Shares its wording with USERSETTING_TRANSCRIBE_ALWAYS but is a different key, so the
            // two options can be translated differently.
            get {
                return ResourceManager.GetString("USERSETTING_ALWAYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display mode.
        /// </summary>
        internal static string USERSETTING_DISPLAY_MODE {
            get {
                return ResourceManager.GetString("USERSETTING_DISPLAY_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coloring dictation(Adjusting speed color).
        /// </summary>
        internal static string USERSETTING_GENERAL_DICTATION_COLOR {
            // The parenthesised note is part of the stored string. The caller receives the whole
            // text, including the brackets.
            get {
                return ResourceManager.GetString("USERSETTING_GENERAL_DICTATION_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High priority setting.
        /// </summary>
        internal static string USERSETTING_GENERAL_HIGH_PRIORITY {
            get {
                return ResourceManager.GetString("USERSETTING_GENERAL_HIGH_PRIORITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language selection.
        /// </summary>
        internal static string USERSETTING_GENERAL_LANGUAGE_SELECTION {
            // The caption of the language choice. Changing the language changes what
            // resourceCulture yields for lookups, not this text's key.
            get {
                return ResourceManager.GetString("USERSETTING_GENERAL_LANGUAGE_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you change the language, &quot;TANGENT PLUS&quot; will restart to apply the changed language..
        /// </summary>
        internal static string USERSETTING_GENERAL_LANGUAGE_SELECTION_INFORMATION {
            // Only the notice text is returned here. Nothing in this getter triggers the restart
            // that the message describes.
            get {
                return ResourceManager.GetString("USERSETTING_GENERAL_LANGUAGE_SELECTION_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyboard settings.
        /// </summary>
        internal static string USERSETTING_KEYBOARD {
            // USERSETTING_KEYBOARD heads the shortcut texts: action names and the captions Assign,
            // Category, Current key and New key, each looked up on its own.
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_ASSIGN {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_ASSIGN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Category.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_CATEGORY {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_CATEGORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change saving folder.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_CHANGE_SAVEING_FOLDER {
            // The property name and the key literal are spelled identically, so a search for
            // either finds both. The literal must be kept letter for letter to reach the entry.
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_CHANGE_SAVEING_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conference dictation.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_CONFERENCE_DICTATION {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_CONFERENCE_DICTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current key.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_CURRENT_KEY {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_CURRENT_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detail description.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_DETAIL_DESCRIPTION {
            // The caption for the description area of the keyboard page. Its contents are not
            // built here.
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_DETAIL_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dictation instruction.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_DICTATION_INSTRUCTION {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_DICTATION_INSTRUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct recording.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_DIRECT_RECORDING {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_DIRECT_RECORDING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish Dictation.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_FINISH_DICTATION {
            // USERSETTING_KEYBOARD_FINISH_DICTATION and USERSETTING_KEYBOARD_FINISHED_DICTATION
            // differ only by ED. They are separate entries with separate texts, Finish Dictation
            // and Completed dictation.
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_FINISH_DICTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed dictation.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_FINISHED_DICTATION {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_FINISHED_DICTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High/Normal setting.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_HIGH_NORMAL {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_HIGH_NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_INFORMATION {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert/Overwrite setting.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_INSERT_OVERWRITE {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_INSERT_OVERWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jump to end.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_JUMP_TO_END {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_JUMP_TO_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jump to top.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_JUMP_TO_TOP {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_JUMP_TO_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New key.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_NEW_KEY {
            // Paired in use with USERSETTING_KEYBOARD_CURRENT_KEY. Both are plain captions; no key
            // handling happens here.
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_NEW_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise cancellation level down.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_NOISE_CANCELLATION_LEVEL_DOWN {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_NOISE_CANCELLATION_LEVEL_DOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise cancellation level up.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_NOISE_CANCELLATION_LEVEL_UP {
            // The up and down noise-level actions are separate keys, so their captions can be
            // worded independently.
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_NOISE_CANCELLATION_LEVEL_UP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwrite dictation message.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_OVERWRITE_MESSAGE {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_OVERWRITE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pending dictation.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_PENDING_DICTATION {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_PENDING_DICTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Play/Stop setting.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_PLAY_STOP {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_PLAY_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_RECORD {
            // The action name for recording. It is distinct from
            // USERSETTING_KEYBOARD_DIRECT_RECORDING and from the verbal comment recording key that
            // follows.
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_RECORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record verbal comment.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_RECORD_VERBAL_COMMENT {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_RECORD_VERBAL_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove message.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_REMOVE_MESSAGE {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_REMOVE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset message.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_RESET_MESSAGE {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_RESET_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speed down.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_SPEED_DOWN {
            // Speed, tone and volume each have separate up and down entries. Six keys cover the
            // three adjustments.
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_SPEED_DOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speed up.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_SPEED_UP {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_SPEED_UP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop setting.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_STOP {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tone down.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_TONE_DOWN {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_TONE_DOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tone UP.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_TONE_UP {
            // The summary shows "UP" in capitals. Only the stored value decides the casing that
            // appears.
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_TONE_UP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume down.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_VOLUME_DOWN {
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_VOLUME_DOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume UP.
        /// </summary>
        internal static string USERSETTING_KEYBOARD_VOLUME_UP {
            // The last keyboard action text. From here on the keys switch to the
            // USERSETTING_PLAYBACK_ group.
            get {
                return ResourceManager.GetString("USERSETTING_KEYBOARD_VOLUME_UP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autoback space.
        /// </summary>
        internal static string USERSETTING_PLAYBACK_AUTOBACK_SPACE {
            get {
                return ResourceManager.GetString("USERSETTING_PLAYBACK_AUTOBACK_SPACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Playback control.
        /// </summary>
        internal static string USERSETTING_PLAYBACK_CONTROL {
            // The caption of the playback control section. Its explanatory text is in
            // USERSETTING_PLAYBACK_CONTROL_INDICATION_INFORMATION.
            get {
                return ResourceManager.GetString("USERSETTING_PLAYBACK_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indication of playback control time.
        /// </summary>
        internal static string USERSETTING_PLAYBACK_CONTROL_INDICATION {
            get {
                return ResourceManager.GetString("USERSETTING_PLAYBACK_CONTROL_INDICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contorol N seconds of playing back. If you don&apos;t want to use the control, Set the value to 0..
        /// </summary>
        internal static string USERSETTING_PLAYBACK_CONTROL_INDICATION_INFORMATION {
            // The explanation shown for the playback control time. It is returned whole,
            // apostrophe included, and holds no format placeholders, so it needs no String.Format.
            get {
                return ResourceManager.GetString("USERSETTING_PLAYBACK_CONTROL_INDICATION_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume level.
        /// </summary>
        internal static string USERSETTING_PLAYBACK_LEVEL {
            // This has the same wording as VOLUME_LEVEL but a different key, so the settings page
            // and other screens can diverge in translation.
            get {
                return ResourceManager.GetString("USERSETTING_PLAYBACK_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Playback noise.
        /// </summary>
        internal static string USERSETTING_PLAYBACK_NOISE {
            get {
                return ResourceManager.GetString("USERSETTING_PLAYBACK_NOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Second.
        /// </summary>
        internal static string USERSETTING_PLAYBACK_SECOND {
            // A unit label, for use next to a numeric field. The number is not part of this
            // string.
            get {
                return ResourceManager.GetString("USERSETTING_PLAYBACK_SECOND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Playback winding speed.
        /// </summary>
        internal static string USERSETTING_PLAYBACK_WINDING_SPEED {
            get {
                return ResourceManager.GetString("USERSETTING_PLAYBACK_WINDING_SPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Always.
        /// </summary>
        internal static string USERSETTING_TRANSCRIBE_ALWAYS {
            // The transcribe-page counterpart of USERSETTING_ALWAYS, read from its own entry.
            get {
                return ResourceManager.GetString("USERSETTING_TRANSCRIBE_ALWAYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcribe bar.
        /// </summary>
        internal static string USERSETTING_TRANSCRIBE_BAR {
            get {
                return ResourceManager.GetString("USERSETTING_TRANSCRIBE_BAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcribe customization.
        /// </summary>
        internal static string USERSETTING_TRANSCRIBE_CUSTOMIZATION {
            get {
                return ResourceManager.GetString("USERSETTING_TRANSCRIBE_CUSTOMIZATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display length.
        /// </summary>
        internal static string USERSETTING_TRANSCRIBE_DISPLAY_LENGTH {
            get {
                return ResourceManager.GetString("USERSETTING_TRANSCRIBE_DISPLAY_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last character display enabled.
        /// </summary>
        internal static string USERSETTING_TRANSCRIBE_DISPLYA_REMAIN {
            // The key keeps the spelling DISPLYA exactly as the property does. Altering either one
            // alone breaks the link between them and the entry.
            get {
                return ResourceManager.GetString("USERSETTING_TRANSCRIBE_DISPLYA_REMAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length remain.
        /// </summary>
        internal static string USERSETTING_TRANSCRIBE_LENGTH_REMAIN {
            get {
                return ResourceManager.GetString("USERSETTING_TRANSCRIBE_LENGTH_REMAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard view.
        /// </summary>
        internal static string USERSETTING_TRANSCRIBE_STANDARD_VIEW {
            get {
                return ResourceManager.GetString("USERSETTING_TRANSCRIBE_STANDARD_VIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validate the certification.
        /// </summary>
        internal static string VALIDATE_THE_CERTIFICATION {
            get {
                return ResourceManager.GetString("VALIDATE_THE_CERTIFICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string VALUE {
            get {
                return ResourceManager.GetString("VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VCVA.
        /// </summary>
        internal static string VCVA {
            // VCVA is used as it stands. The entry, per its summary, holds the same letters, and
            // VCVA_LEVEL and VCVA_MODE are separate keys.
            get {
                return ResourceManager.GetString("VCVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VCVA level.
        /// </summary>
        internal static string VCVA_LEVEL {
            get {
                return ResourceManager.GetString("VCVA_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VCVA mode.
        /// </summary>
        internal static string VCVA_MODE {
            get {
                return ResourceManager.GetString("VCVA_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verbal comment.
        /// </summary>
        internal static string VERBAL_COMMENT {
            get {
                return ResourceManager.GetString("VERBAL_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Verbal_Disable {
            // The only Verbal image here is the disabled face. It is read like the other bitmaps
            // and is null if the entry is absent.
            get {
                object obj = ResourceManager.GetObject("Verbal_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap View_All_Index_Mark {
            // A toolbar image for viewing index marks, fetched and cast like the other bitmaps.
            get {
                object obj = ResourceManager.GetObject("View_All_Index_Mark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch to player window.
        /// </summary>
        internal static string VIEWMENU_SWITCH_PLAYBACK {
            get {
                return ResourceManager.GetString("VIEWMENU_SWITCH_PLAYBACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voice comment.
        /// </summary>
        internal static string VOICE_COMMENT {
            // VOICE_COMMENT and VERBAL_COMMENT are two separate keys with their own texts. Neither
            // getter refers to the other.
            get {
                return ResourceManager.GetString("VOICE_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voice filter.
        /// </summary>
        internal static string VOICE_FILTER {
            get {
                return ResourceManager.GetString("VOICE_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voice recognition.
        /// </summary>
        internal static string VOICE_RECOGNITION {
            get {
                return ResourceManager.GetString("VOICE_RECOGNITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume {
            // Volume begins the volume control images: Active, Active_1_, Active_Active, Area,
            // Controler, Down and Level_On/Off, mostly with _Active partners.
            get {
                object obj = ResourceManager.GetObject("Volume", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Active {
            get {
                object obj = ResourceManager.GetObject("Volume_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Active_1_ {
            // As with the Tone family, the _1_ suffix is a literal part of the key and names a
            // separate image.
            get {
                object obj = ResourceManager.GetObject("Volume_Active_1_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Active_Active {
            get {
                object obj = ResourceManager.GetObject("Volume_Active_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Area {
            // Volume_Area and its _Active partner come from two independent entries, so each can
            // be redrawn without affecting the other.
            get {
                object obj = ResourceManager.GetObject("Volume_Area", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Area_Active {
            get {
                object obj = ResourceManager.GetObject("Volume_Area_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Controler {
            // Controler is spelled this way in both the property and the key. The literal must
            // match the entry exactly.
            get {
                object obj = ResourceManager.GetObject("Volume_Controler", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Controler_Active {
            get {
                object obj = ResourceManager.GetObject("Volume_Controler_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Down {
            // The Down face of the volume control. Like Tone_Down, it has an _Active partner.
            get {
                object obj = ResourceManager.GetObject("Volume_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Down_Active {
            get {
                object obj = ResourceManager.GetObject("Volume_Down_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume level.
        /// </summary>
        internal static string VOLUME_LEVEL {
            // Shares its wording with USERSETTING_PLAYBACK_LEVEL, but VOLUME_LEVEL is its own
            // entry.
            get {
                return ResourceManager.GetString("VOLUME_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Level_Off {
            // Volume_Level_Off and Volume_Level_On are distinct images for the two states of the
            // level indicator. A caller picks one property per state.
            get {
                object obj = ResourceManager.GetObject("Volume_Level_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Level_Off_Active {
            get {
                object obj = ResourceManager.GetObject("Volume_Level_Off_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Level_On {
            get {
                object obj = ResourceManager.GetObject("Volume_Level_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Level_On_Active {
            // The last getter in the class. Like every image getter here, it returns a fresh
            // lookup result cast to Bitmap on every read.
            get {
                object obj = ResourceManager.GetObject("Volume_Level_On_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
