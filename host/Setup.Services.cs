// The start program's part for the outside services, as the project's build settings and the
// plug-ins' editor settings would give it: the account service stand-in reads the passwords it is
// sent with the game's own Qryptor, CloudFront serves the game's bucket, the store knows the game's
// products, and the asset bundles that the game downloads are packed from Resources/ into the
// bucket's seed folder, as the editor's bundle build would pack them.
using System.IO;
using System.Linq;
using System.Reflection;
using Mystic.Config.Constants;
using UnityEngine;
using VoxelBusters.NativePlugins;

namespace Host
{
    public static partial class Setup
    {
        /// <summary>Each text bundle (without its ".m" ending) and the Resources folder it is packed from.</summary>
        static readonly string[,] TextBundles =
        {
            { ASSET_BUNDLE.TEXT_SCENARIO + ASSET_BUNDLE.LANGUAGE_KO, "Dialogue/ko_KR" },
            { ASSET_BUNDLE.TEXT_SCENARIO + ASSET_BUNDLE.LANGUAGE_EN, "Dialogue/en_US" },
            { ASSET_BUNDLE.TEXT_BRIDGE, "Dialogue/bridge" },
            { ASSET_BUNDLE.TEXT_PHONE + ASSET_BUNDLE.LANGUAGE_KO, "PhoneConversation/ko_KR" },
            { ASSET_BUNDLE.TEXT_PHONE + ASSET_BUNDLE.LANGUAGE_EN, "PhoneConversation/en_US" },
            { ASSET_BUNDLE.TEXT_MESSAGES + ASSET_BUNDLE.LANGUAGE_KO, "TextMessage/ko_KR" },
            { ASSET_BUNDLE.TEXT_MESSAGES + ASSET_BUNDLE.LANGUAGE_EN, "TextMessage/en_US" },
            { ASSET_BUNDLE.TEXT_PROFILE + ASSET_BUNDLE.LANGUAGE_KO, ASSET_BUNDLE.TEXT_PROFILE + ASSET_BUNDLE.LANGUAGE_KO },
            { ASSET_BUNDLE.TEXT_PROFILE + ASSET_BUNDLE.LANGUAGE_EN, ASSET_BUNDLE.TEXT_PROFILE + ASSET_BUNDLE.LANGUAGE_EN },
            { ASSET_BUNDLE.TEXT_FREETALK + ASSET_BUNDLE.LANGUAGE_KO, ASSET_BUNDLE.TEXT_FREETALK + ASSET_BUNDLE.LANGUAGE_KO },
            { ASSET_BUNDLE.TEXT_FREETALK + ASSET_BUNDLE.LANGUAGE_EN, ASSET_BUNDLE.TEXT_FREETALK + ASSET_BUNDLE.LANGUAGE_EN },
        };

        static void Services()
        {
            ServiceStandIns.AccountService.Decrypt = text => new Mystic.Qrypt.Qryptor().Decrypt(text);
            ServiceStandIns.S3Store.CloudFrontBucket = AWS.S3.BUCKET;
            ServiceStandIns.S3Store.SeedFolder = PackBundles();
            NPSettings.Billing.Products = new[]
            {
                IN_APP.MAX_CHAT_SPEED.IDENTIFIER,
                IN_APP.HOURGLASS.IDENTIFIER.THIRTY_HOURGLASS, IN_APP.HOURGLASS.IDENTIFIER.ONE_HUNDRED_HOURGLASS,
                IN_APP.HOURGLASS.IDENTIFIER.THREE_HUNDRED_HOURGLASS, IN_APP.HOURGLASS.IDENTIFIER.ONE_THOUSAND_HOURGLASS,
                IN_APP.HOURGLASS.IDENTIFIER.TWO_THOUSAND_HOURGLASS,
                IN_APP.CALLING_CARD.IDENTIFIER.EVERYONE_CALLING_CARD, IN_APP.CALLING_CARD.IDENTIFIER.JUMIN_CALLING_CARD,
                IN_APP.CALLING_CARD.IDENTIFIER.ZEN_CALLING_CARD, IN_APP.CALLING_CARD.IDENTIFIER.SEVEN_CALLING_CARD,
                IN_APP.CALLING_CARD.IDENTIFIER.YOOSUNG_CALLING_CARD, IN_APP.CALLING_CARD.IDENTIFIER.JAEHEE_CALLING_CARD,
            }.Select(id => new BillingProduct(id, "-")).ToArray();
        }

        /// <summary>
        /// Writes the seed folder: the text bundles from their Resources folders, the sound effect
        /// bundle with a blank clip for each effect the code names, the ending images, and a
        /// free-talk voice bundle with a blank clip for each free talk of the text bundle. Returns
        /// the folder.
        /// </summary>
        static string PackBundles()
        {
            string seed = Path.Combine(Application.persistentDataPath, "bundle-seed");
            string bundles = Path.Combine(seed, AWS.S3.BUCKET, AWS.S3.DIRECTORY.AB_PREFIX, AWS.S3.DIRECTORY.PLATFORM);
            for (int i = 0; i < TextBundles.GetLength(0); i++)
            {
                string source = Path.Combine(Application.dataPath, TextBundles[i, 1]);
                string target = Directory.CreateDirectory(Path.Combine(bundles, TextBundles[i, 0] + ".m")).FullName;
                foreach (string file in Directory.GetFiles(source))
                {
                    File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
                }
            }
            string sfx = Directory.CreateDirectory(Path.Combine(bundles, ASSET_BUNDLE.SFX + ".m")).FullName;
            foreach (FieldInfo field in typeof(AUDIO.SFX).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                File.WriteAllBytes(Path.Combine(sfx, field.GetValue(null) + ".wav"), new byte[0]);
            }
            // The outgoing call's waiting tone, which the phone board names outside AUDIO.SFX.
            File.WriteAllBytes(Path.Combine(sfx, "phone_waiting.wav"), new byte[0]);
            // A blank image for each ending's game-over screen that the GameOver command names.
            foreach (string ending in new[] { "bad_end", "normal_end", "good_end" })
            {
                string background = Directory.CreateDirectory(Path.Combine(bundles, ASSET_BUNDLE.DIRECTORY.BG_TEXTURE, ending + ".m")).FullName;
                File.WriteAllBytes(Path.Combine(background, ending + ".png"), new byte[0]);
            }
            foreach (string file in Directory.GetFiles(Path.Combine(Application.dataPath, ASSET_BUNDLE.TEXT_FREETALK + ASSET_BUNDLE.LANGUAGE_KO)))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                string voice = Directory.CreateDirectory(Path.Combine(bundles, ASSET_BUNDLE.DIRECTORY.FREE_TALK + name + ".m")).FullName;
                File.WriteAllBytes(Path.Combine(voice, name + ".wav"), new byte[0]);
            }
            return seed;
        }
    }
}
