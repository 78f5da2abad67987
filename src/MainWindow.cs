/*
 * A Windows Forms window whose button reads the text box, rewrites that text through
 * DecodeEncodedText, and writes the result back. The method picks at most one of three branches
 * through an if/else chain, testing marker strings from A.Strings in a fixed order. The first
 * branch strips its marker and decodes the rest as Base64 into UTF-8 text. The second applies a
 * long ordered table of replacements, but only when a second marker is also present. The third
 * applies its own table, and many of its replacement values come from the second branch's table.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace TALBEVIO
{
  public partial class MainWindow : Form
  {
    /// <summary>
    /// Builds the form's controls; the click handler reads textBox, so this must run before any
    /// event can fire.
    /// </summary>
    public MainWindow()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Reads the text box, converts its text, and writes it back in one pass, so the displayed text
    /// always matches what the method left in the variable.
    /// </summary>
    private void decodeButton_Click(object sender, EventArgs e)
    {
      // A property cannot be passed by ref, so the text is copied into a local that
      // DecodeEncodedText can rewrite in place.
      string text = textBox.Text;
      DecodeEncodedText(ref text);
      // Written back even when no branch matched, in which case the box keeps its old text.
      textBox.Text = text;
    }

    /// <summary>
    /// Rewrites text in place by assigning through the ref parameter. Each branch reassigns the
    /// caller's variable step by step. A failure partway through a replacement table therefore
    /// leaves the caller with the steps already done, not the original input.
    /// </summary>
    private void DecodeEncodedText(ref string text)
    {
      // All exceptions are swallowed with no message. Null text fails at the first IndexOf and
      // stays null. Bad Base64 or too short input fails in the first branch before any assignment,
      // so the text stays unchanged.
      try
      {
        // A result of zero or more accepts the marker anywhere, including at the very start. The
        // branches are tried in order, so text holding several markers is handled only by the
        // first branch whose test passes.
        if (text.IndexOf(A.Strings.Get(32941), 0) >= 0)
        {
          // Replace removes every occurrence of the marker, not just the first. Marker copies in
          // the middle of the payload are dropped along with a leading one.
          string base64 = text.Replace(A.Strings.Get(32941), "");
          // The last two characters are cut off before decoding. For example, if "SGk=AB" remains
          // after the marker is removed, "SGk=" is decoded to the bytes 0x48 0x69. Fewer than two
          // characters makes Substring throw, and a remainder that is not valid Base64 makes
          // FromBase64String throw. Both cases end in the empty catch with the text untouched.
          byte[] bytes = Convert.FromBase64String(base64.Substring(0, base64.Length - 2));
          // Encoding.UTF8 turns invalid byte sequences into U+FFFD replacement characters instead
          // of throwing, so any decodable byte array yields some text.
          text = Encoding.UTF8.GetString(bytes);
        }
        else if (text.IndexOf(A.Strings.Get(32962), 0) >= 0)
        {
          // When the outer marker is present but this one is not, nothing changes. The third
          // branch is not tried either, because the else-if chain has already chosen this branch.
          if (text.IndexOf(A.Strings.Get(32983), 0) >= 0)
          {
            // This marker is removed before the table runs, so none of the following pairs can
            // match it or any text that joins across it.
            text = text.Replace(A.Strings.Get(32983), "");
            // The pairs run strictly in sequence, and each one searches the output of all earlier
            // ones. If an earlier pair turns "x" into "y" and a later pair turns "y" into "z", an
            // input "x" ends as "z". Reordering, inserting or removing a pair can therefore change
            // the result of pairs further down.
            text = text.Replace(A.Strings.Get(32986), A.Strings.Get(32995));
            text = text.Replace(A.Strings.Get(32998), A.Strings.Get(33007));
            text = text.Replace(A.Strings.Get(33010), A.Strings.Get(33019));
            text = text.Replace(A.Strings.Get(33022), A.Strings.Get(33031));
            text = text.Replace(A.Strings.Get(33034), A.Strings.Get(33043));
            text = text.Replace(A.Strings.Get(33046), A.Strings.Get(33055));
            text = text.Replace(A.Strings.Get(33058), A.Strings.Get(33067));
            text = text.Replace(A.Strings.Get(33070), A.Strings.Get(33079));
            text = text.Replace(A.Strings.Get(33082), A.Strings.Get(33091));
            text = text.Replace(A.Strings.Get(33094), A.Strings.Get(33103));
            text = text.Replace(A.Strings.Get(33106), A.Strings.Get(33115));
            text = text.Replace(A.Strings.Get(33118), A.Strings.Get(33127));
            // A pair with an empty replacement deletes every match. Text around the deleted match
            // becomes adjacent and can form a pattern for a later pair.
            text = text.Replace(A.Strings.Get(33130), "");
            text = text.Replace(A.Strings.Get(33139), A.Strings.Get(33148));
            text = text.Replace(A.Strings.Get(33151), A.Strings.Get(33160));
            text = text.Replace(A.Strings.Get(33163), A.Strings.Get(33172));
            text = text.Replace(A.Strings.Get(33175), A.Strings.Get(33184));
            text = text.Replace(A.Strings.Get(33187), A.Strings.Get(33196));
            text = text.Replace(A.Strings.Get(33199), A.Strings.Get(33208));
            text = text.Replace(A.Strings.Get(33211), A.Strings.Get(33220));
            text = text.Replace(A.Strings.Get(33223), A.Strings.Get(33232));
            text = text.Replace(A.Strings.Get(33235), A.Strings.Get(33244));
            text = text.Replace(A.Strings.Get(33247), A.Strings.Get(33256));
            text = text.Replace(A.Strings.Get(33259), A.Strings.Get(33268));
            text = text.Replace(A.Strings.Get(33271), A.Strings.Get(33280));
            text = text.Replace(A.Strings.Get(33283), A.Strings.Get(33292));
            text = text.Replace(A.Strings.Get(33295), A.Strings.Get(33304));
            text = text.Replace(A.Strings.Get(33307), A.Strings.Get(33316));
            text = text.Replace(A.Strings.Get(33319), A.Strings.Get(33328));
            text = text.Replace(A.Strings.Get(33331), A.Strings.Get(33340));
            text = text.Replace(A.Strings.Get(33343), A.Strings.Get(33352));
            text = text.Replace(A.Strings.Get(33355), A.Strings.Get(33364));
            text = text.Replace(A.Strings.Get(33367), A.Strings.Get(33376));
            text = text.Replace(A.Strings.Get(33379), A.Strings.Get(33388));
            text = text.Replace(A.Strings.Get(33391), A.Strings.Get(33400));
            text = text.Replace(A.Strings.Get(33403), A.Strings.Get(33412));
            text = text.Replace(A.Strings.Get(33415), A.Strings.Get(33424));
            text = text.Replace(A.Strings.Get(33427), A.Strings.Get(33436));
            text = text.Replace(A.Strings.Get(33439), A.Strings.Get(33448));
            text = text.Replace(A.Strings.Get(33451), A.Strings.Get(33460));
            text = text.Replace(A.Strings.Get(33463), A.Strings.Get(33472));
            text = text.Replace(A.Strings.Get(33475), A.Strings.Get(33484));
            text = text.Replace(A.Strings.Get(33487), A.Strings.Get(33496));
            text = text.Replace(A.Strings.Get(33499), A.Strings.Get(33508));
            text = text.Replace(A.Strings.Get(33511), A.Strings.Get(33520));
            text = text.Replace(A.Strings.Get(33523), A.Strings.Get(33532));
            text = text.Replace(A.Strings.Get(33535), A.Strings.Get(33544));
            text = text.Replace(A.Strings.Get(33547), A.Strings.Get(33556));
            text = text.Replace(A.Strings.Get(33559), A.Strings.Get(33568));
            text = text.Replace(A.Strings.Get(33571), A.Strings.Get(33580));
            text = text.Replace(A.Strings.Get(33583), A.Strings.Get(33592));
            text = text.Replace(A.Strings.Get(33595), A.Strings.Get(33604));
            text = text.Replace(A.Strings.Get(33607), A.Strings.Get(33616));
            text = text.Replace(A.Strings.Get(33619), A.Strings.Get(33628));
            // Another deletion inside the table. Later pairs see the joined text, so moving this
            // step changes what they can match.
            text = text.Replace(A.Strings.Get(33631), "");
            text = text.Replace(A.Strings.Get(33640), A.Strings.Get(33649));
            text = text.Replace(A.Strings.Get(33652), A.Strings.Get(33661));
            text = text.Replace(A.Strings.Get(33664), A.Strings.Get(33673));
            text = text.Replace(A.Strings.Get(33676), A.Strings.Get(33685));
            text = text.Replace(A.Strings.Get(33688), A.Strings.Get(33697));
            text = text.Replace(A.Strings.Get(33700), A.Strings.Get(33709));
            text = text.Replace(A.Strings.Get(33712), A.Strings.Get(33721));
            text = text.Replace(A.Strings.Get(33724), A.Strings.Get(33733));
            text = text.Replace(A.Strings.Get(33736), A.Strings.Get(33745));
            text = text.Replace(A.Strings.Get(33748), A.Strings.Get(33757));
            text = text.Replace(A.Strings.Get(33760), A.Strings.Get(33769));
            text = text.Replace(A.Strings.Get(33772), A.Strings.Get(33781));
            text = text.Replace(A.Strings.Get(33784), A.Strings.Get(33793));
            text = text.Replace(A.Strings.Get(33796), A.Strings.Get(33805));
            text = text.Replace(A.Strings.Get(33808), A.Strings.Get(33817));
            text = text.Replace(A.Strings.Get(33820), A.Strings.Get(33829));
            text = text.Replace(A.Strings.Get(33832), A.Strings.Get(33841));
            text = text.Replace(A.Strings.Get(33844), A.Strings.Get(33853));
            text = text.Replace(A.Strings.Get(33856), A.Strings.Get(33865));
            text = text.Replace(A.Strings.Get(33868), A.Strings.Get(33877));
            text = text.Replace(A.Strings.Get(33880), A.Strings.Get(33889));
            text = text.Replace(A.Strings.Get(33892), A.Strings.Get(33901));
            text = text.Replace(A.Strings.Get(33904), A.Strings.Get(33913));
            text = text.Replace(A.Strings.Get(33916), A.Strings.Get(33925));
            text = text.Replace(A.Strings.Get(33928), A.Strings.Get(33937));
            text = text.Replace(A.Strings.Get(33940), A.Strings.Get(33949));
            text = text.Replace(A.Strings.Get(33952), A.Strings.Get(33961));
            text = text.Replace(A.Strings.Get(33964), A.Strings.Get(33973));
            text = text.Replace(A.Strings.Get(33976), A.Strings.Get(33985));
            text = text.Replace(A.Strings.Get(33988), A.Strings.Get(33997));
            text = text.Replace(A.Strings.Get(34000), A.Strings.Get(34009));
            text = text.Replace(A.Strings.Get(34012), A.Strings.Get(34021));
            text = text.Replace(A.Strings.Get(34024), A.Strings.Get(34033));
            text = text.Replace(A.Strings.Get(34036), A.Strings.Get(34045));
            text = text.Replace(A.Strings.Get(34048), A.Strings.Get(34057));
            text = text.Replace(A.Strings.Get(34060), A.Strings.Get(34069));
            text = text.Replace(A.Strings.Get(34072), A.Strings.Get(34081));
            text = text.Replace(A.Strings.Get(34084), A.Strings.Get(34093));
            text = text.Replace(A.Strings.Get(34096), A.Strings.Get(34105));
            text = text.Replace(A.Strings.Get(34108), A.Strings.Get(34117));
            // Deletion near the end of the table. Only the two steps below still see the text
            // afterwards.
            text = text.Replace(A.Strings.Get(34120), "");
            // Value 34139 is removed here as the last deletion in this branch. The third branch
            // instead writes 34139 into the text, in its first pair and in the pair for 34464.
            text = text.Replace(A.Strings.Get(34139), "");
            // This runs last in the branch, so its output is never searched by the other pairs of
            // this call.
            text = text.Replace(A.Strings.Get(26237), A.Strings.Get(1));
          }
        }
        else if (text.IndexOf(A.Strings.Get(34142), 0) > 0)
        {
          // The test above uses a result greater than zero, unlike the two earlier tests. A marker
          // found only at position zero does not select this branch, and the text is then left
          // unchanged.
          text = text.Replace(A.Strings.Get(34145), A.Strings.Get(34139));
          // Most replacement values in this table are read with the same numbers as values in the
          // second branch's table. Changing one of those strings changes the output of both
          // branches.
          text = text.Replace(A.Strings.Get(34156), A.Strings.Get(33568));
          text = text.Replace(A.Strings.Get(34167), A.Strings.Get(33580));
          text = text.Replace(A.Strings.Get(34178), A.Strings.Get(33592));
          text = text.Replace(A.Strings.Get(34189), A.Strings.Get(33604));
          text = text.Replace(A.Strings.Get(34200), A.Strings.Get(33616));
          text = text.Replace(A.Strings.Get(34211), A.Strings.Get(33628));
          text = text.Replace(A.Strings.Get(34222), A.Strings.Get(33649));
          text = text.Replace(A.Strings.Get(34233), A.Strings.Get(33661));
          text = text.Replace(A.Strings.Get(34244), A.Strings.Get(33673));
          text = text.Replace(A.Strings.Get(34255), A.Strings.Get(33685));
          text = text.Replace(A.Strings.Get(34266), A.Strings.Get(33697));
          // Deletions are spread through this table. Each one can join text so that it matches a
          // later pair, just as in the second branch.
          text = text.Replace(A.Strings.Get(34277), "");
          text = text.Replace(A.Strings.Get(34288), A.Strings.Get(33745));
          text = text.Replace(A.Strings.Get(34299), A.Strings.Get(33757));
          text = text.Replace(A.Strings.Get(34310), A.Strings.Get(33769));
          text = text.Replace(A.Strings.Get(34321), A.Strings.Get(33781));
          text = text.Replace(A.Strings.Get(34332), A.Strings.Get(33793));
          text = text.Replace(A.Strings.Get(34343), A.Strings.Get(33805));
          text = text.Replace(A.Strings.Get(34354), "");
          text = text.Replace(A.Strings.Get(34365), A.Strings.Get(33829));
          text = text.Replace(A.Strings.Get(34376), A.Strings.Get(33841));
          text = text.Replace(A.Strings.Get(34387), A.Strings.Get(33853));
          text = text.Replace(A.Strings.Get(34398), A.Strings.Get(33865));
          text = text.Replace(A.Strings.Get(34409), A.Strings.Get(33877));
          text = text.Replace(A.Strings.Get(34420), A.Strings.Get(33889));
          text = text.Replace(A.Strings.Get(34431), A.Strings.Get(33901));
          text = text.Replace(A.Strings.Get(34442), A.Strings.Get(33913));
          text = text.Replace(A.Strings.Get(34453), A.Strings.Get(33925));
          // This pair and the first pair of the branch both produce the value read with 34139, so
          // two different patterns give the same output.
          text = text.Replace(A.Strings.Get(34464), A.Strings.Get(34139));
          text = text.Replace(A.Strings.Get(34475), A.Strings.Get(33949));
          text = text.Replace(A.Strings.Get(34486), A.Strings.Get(33961));
          text = text.Replace(A.Strings.Get(34497), A.Strings.Get(33973));
          text = text.Replace(A.Strings.Get(34508), A.Strings.Get(33985));
          text = text.Replace(A.Strings.Get(34519), A.Strings.Get(33997));
          text = text.Replace(A.Strings.Get(34530), A.Strings.Get(34009));
          text = text.Replace(A.Strings.Get(34541), "");
          text = text.Replace(A.Strings.Get(34552), A.Strings.Get(34033));
          text = text.Replace(A.Strings.Get(34563), A.Strings.Get(34045));
          text = text.Replace(A.Strings.Get(34574), A.Strings.Get(34057));
          text = text.Replace(A.Strings.Get(34585), A.Strings.Get(34069));
          text = text.Replace(A.Strings.Get(34596), A.Strings.Get(34081));
          text = text.Replace(A.Strings.Get(34607), A.Strings.Get(34117));
          // A run of deletions. Their order among themselves matters only where one pattern
          // contains or overlaps another.
          text = text.Replace(A.Strings.Get(34618), "");
          text = text.Replace(A.Strings.Get(34629), "");
          text = text.Replace(A.Strings.Get(34640), "");
          text = text.Replace(A.Strings.Get(34651), "");
          text = text.Replace(A.Strings.Get(34662), "");
          text = text.Replace(A.Strings.Get(34673), "");
          text = text.Replace(A.Strings.Get(34684), "");
          // One of the few pairs in this stretch that substitutes a value instead of deleting. Its
          // value is shared with the second branch.
          text = text.Replace(A.Strings.Get(34695), A.Strings.Get(33103));
          text = text.Replace(A.Strings.Get(34706), "");
          text = text.Replace(A.Strings.Get(34717), "");
          // Writes a value read with a number next to 26237, the pattern that the second branch's
          // last step searches for.
          text = text.Replace(A.Strings.Get(34728), A.Strings.Get(26240));
          text = text.Replace(A.Strings.Get(34739), "");
          text = text.Replace(A.Strings.Get(34750), "");
          text = text.Replace(A.Strings.Get(34761), "");
          text = text.Replace(A.Strings.Get(34772), "");
          text = text.Replace(A.Strings.Get(34783), "");
          text = text.Replace(A.Strings.Get(34794), "");
          text = text.Replace(A.Strings.Get(34805), "");
          text = text.Replace(A.Strings.Get(34816), "");
          text = text.Replace(A.Strings.Get(34827), "");
          // This replacement value is also used in the second branch's table.
          text = text.Replace(A.Strings.Get(34838), A.Strings.Get(33292));
          text = text.Replace(A.Strings.Get(34849), "");
          text = text.Replace(A.Strings.Get(34860), "");
          text = text.Replace(A.Strings.Get(34871), "");
          // The rest of the table writes values that elsewhere act as markers or patterns: 34142,
          // 32983 and 26237, as the pairs above do with 34139. The output can therefore hold
          // those markers again. Running this method a second time on its own result may take a
          // different branch or rewrite the text further.
          text = text.Replace(A.Strings.Get(34882), A.Strings.Get(34893));
          // Values from here on are read with numbers outside both tables, so changing them does
          // not affect the second branch.
          text = text.Replace(A.Strings.Get(34896), A.Strings.Get(6730));
          text = text.Replace(A.Strings.Get(34907), A.Strings.Get(34918));
          text = text.Replace(A.Strings.Get(34921), A.Strings.Get(34932));
          text = text.Replace(A.Strings.Get(34935), A.Strings.Get(26237));
          text = text.Replace(A.Strings.Get(34946), A.Strings.Get(34957));
          text = text.Replace(A.Strings.Get(34962), A.Strings.Get(34973));
          text = text.Replace(A.Strings.Get(34976), A.Strings.Get(31016));
          text = text.Replace(A.Strings.Get(34987), A.Strings.Get(34998));
          text = text.Replace(A.Strings.Get(35001), A.Strings.Get(35012));
          text = text.Replace(A.Strings.Get(35015), A.Strings.Get(35026));
          // Writes the value this branch tests for. The output can then select this branch again
          // when the method is run on it.
          text = text.Replace(A.Strings.Get(35029), A.Strings.Get(34142));
          text = text.Replace(A.Strings.Get(35040), A.Strings.Get(30626));
          text = text.Replace(A.Strings.Get(35051), A.Strings.Get(32913));
          text = text.Replace(A.Strings.Get(35062), A.Strings.Get(31476));
          // Writes the value the second branch requires as its inner marker.
          text = text.Replace(A.Strings.Get(35073), A.Strings.Get(32983));
          text = text.Replace(A.Strings.Get(35084), A.Strings.Get(31488));
          text = text.Replace(A.Strings.Get(35095), A.Strings.Get(35106));
          text = text.Replace(A.Strings.Get(35109), A.Strings.Get(35120));
          text = text.Replace(A.Strings.Get(35123), A.Strings.Get(35134));
          // The final deletion. Nothing after it can see the joined text, and the result goes
          // straight back to the caller.
          text = text.Replace(A.Strings.Get(35137), "");
        }
      }
      catch
      {
      }
    }
  }
}
