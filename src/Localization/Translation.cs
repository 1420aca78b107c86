/*
 * Builds the shared Korean text table in a single pass. UpdateDictionary fills a new local
 * Dictionary<string,string>, pairing each dotted key with the string that TextManager.GetText
 * returns for a Korean literal. Its last statement replaces the static `dict` of Translation with
 * the finished table, so until then anyone reading `dict` still sees the previous table and never
 * a half-filled one. Keys are grouped by screen, story route or minigame, and some values carry
 * composite-format items such as {0} or {0:F0} that must be filled in before display.
 */
using System.Collections.Generic;
using Mystic.Config;


namespace Mystic.Localization
{
    public partial class Translation
    {
        /// <summary>
        /// Rebuilds the whole table on every call instead of editing the table already published.
        /// Each GetText call runs once here and its returned string is stored, so a later change in
        /// what GetText would return shows up only after this method runs again. The method is
        /// static and assigns `dict` with no instance, so `dict` has to be a static member of
        /// Translation. Dictionary.Add throws ArgumentException on a repeated key, so every key
        /// below must be unique. One repeat would end the method before `dict` is replaced and
        /// leave the old table in place.
        /// </summary>
        public static void UpdateDictionary()
        {
            //General
			Dictionary<string, string> _d = new Dictionary<string, string>();
            // Entries under 'general.' are prompts shared across screens. Each stored value is the
            // result of GetText for the literal rather than the literal itself, so what a screen
            // finally shows depends on that call at build time. Keys are compared with the default
            // string comparer, which is ordinal and case-sensitive: 'General.set_profile_pic'
            // would be a different key from the one added here, and it would find nothing.
            _d.Add("general.set_profile_pic", TextManager.GetText("프로필사진을 설정해주세요."));
            // The two picture sources are separate keys rather than one value with a choice inside
            // it. A screen offering both options looks up 'general.select_default_pics' and
            // 'general.select_photo_album' independently, so editing one label never touches the
            // other.
            _d.Add("general.select_default_pics", TextManager.GetText("기본 이미지에서 선택"));
            _d.Add("general.select_photo_album", TextManager.GetText("앨범에서 가져오기"));
            // The value holds a {0} item and is stored unformatted; the chosen name is supplied at
            // display time. Both subject-particle spellings are written into the literal because
            // the right particle depends on whether the inserted name ends in a consonant, and
            // that is not known when the table is built.
            _d.Add("general.save_name", TextManager.GetText("'{0}'이/가 확실합니까?"));
            // 'general.name_please' is the fallback prompt for an empty name. It has no
            // placeholder, so it can be shown as stored with no formatting step.
            _d.Add("general.name_please", TextManager.GetText("이름을 입력해 주세요."));
            _d.Add("general.terms_title", TextManager.GetText("주의사항"));
            // This long notice is a single value with no embedded \n, so any wrapping is left to
            // whatever displays it. Compare 'store.buy_max_speed' further down, which forces a
            // break with \n inside the literal.
            _d.Add("general.terms_text", TextManager.GetText("세이브하지 않은 데이터에 대해서 체리츠는 책임지지 않습니다. 다른 기기에서 플레이하고자 하실 때는 반드시 세이브/로드 기능을 이용하여 데이터를 옮겨주세요."));
            // 'general.confirm' is the one generic confirm label in the table. Dialogs that need a
            // confirm button can all share this key, so changing its value changes every such
            // button at once.
            _d.Add("general.confirm", TextManager.GetText("확인"));
            // The two 'insufficient' keys cover the two currencies named elsewhere in the table,
            // hourglasses and Heart. The hourglass purchase prompt 'store.buy_hourglass' states
            // its price in Heart through its {0} item, so running out of Heart there and running
            // out of hourglasses are separate messages.
            _d.Add("general.insufficient_hourglasses", TextManager.GetText("모래시계가 부족합니다."));
            _d.Add("general.insufficient_hearts", TextManager.GetText("Heart가 부족합니다."));
			// 'general.processing', 'general.success' and 'general.faild' form a three-state
			// status set. The last key is spelled exactly as shown, and lookups must use that
			// spelling because keys are matched character for character.
			_d.Add("general.processing", TextManager.GetText("진행 중..."));
            _d.Add("general.success", TextManager.GetText("완료됐습니다!"));
            _d.Add("general.faild", TextManager.GetText("실패했습니다."));

            // 'general.save_failed' is a separate key from 'general.faild' above. Both report a
            // failure, but a lookup for one never falls through to the other.
            _d.Add("general.save_failed", TextManager.GetText("저장 실패했습니다."));
            // The hourglass gift notice has no placeholder. Any amount the player sees is whatever
            // the literal states, regardless of how many hourglasses are actually added.
            _d.Add("general.gift_hourglass", TextManager.GetText("RFA 메신저 오류! 모래시계가 강제로 하나 추가되었습니다.."));
            // The network error is generic and asks the player to retry. It is distinct from
            // 'general.error_login' and 'general.unable_to_download_save_data' below, which name
            // what failed.
            _d.Add("general.error_network", TextManager.GetText("네트워크 에러 발생, 다시 시도해 주세요."));

            // This value has the same text as 'chat.new_chatroom' further down, but the two are
            // independent entries. Changing one value leaves the other as it was.
            _d.Add("general.chatroom_avail_title", TextManager.GetText("새로운 채팅방이 열렸습니다!"));
            // The preview wraps its {0} item after a bracketed prefix. Formatted with a room title
            // such as 'Day 2', the result is the prefix, a space, then 'Day 2'.
            _d.Add("general.chatroom_avail_preview", TextManager.GetText("[새로운 채팅방] {0}"));
            // The first download warning states a fixed total size inside the literal. The figure
            // is not a placeholder, so it stays the same whatever the real download size is.
            // 'general.download_warning2' on the next line gives the same Wi-Fi caution without a
            // size.
            _d.Add("general.download_warning", TextManager.GetText("게임 데이터를 다운로드합니다. 데이터의 양이 클 수 있기 때문에 와이파이에 연결하지 않으면 많은 요금이 부과될 수 있습니다. 전체 게임 용량은 약 1.5GB입니다. 계속하시겠습니까?"));
            // The second download warning keeps the double space after its first sentence because
            // the literal is stored exactly as written.
            _d.Add("general.download_warning2", TextManager.GetText("진행을 위해 다운받아야 하는 정보가 있습니다.  데이터의 양이 클 수 있기 때문에 와이파이에 연결하지 않으면 많은 요금이 부과될 수 있습니다. 계속하시겠습니까?"));
            
            
            // 'general.party_result' is a title and 'general.party_comment' the sentence shown
            // under it. Both are fixed text with no guest count placeholder.
            _d.Add("general.party_result", TextManager.GetText("파티 게스트 결과"));
            _d.Add("general.party_comment", TextManager.GetText("파티손님이 모두 도착하였습니다."));
            
            // Setting 
            _d.Add("general.bubble_info_title", TextManager.GetText("최대 채팅 버블 수"));
            // This pair sits under the Setting comment but keeps the 'general.' prefix. The key
            // decides how an entry is found, and its position in the method plays no part, so
            // moving the line would change nothing.
            _d.Add("general.bubble_info_comment", TextManager.GetText("한번에 로드하는 채팅 버블의 수를 정합니다. 숫자가 커질 수록 게임이 느려질 수 있습니다."));
            
			// Two exit prompts with different scope: 'general.exit' is for leaving the game, and
			// 'general.exit_chatroom' on the next line is for leaving a running chat room and
			// warns that rejoining costs hourglasses.
			_d.Add("general.exit", TextManager.GetText("게임을 정말 종료하겠습니까? 게임을 종료하기 전 저장을 해 주세요."));
			// The chat-room exit warning is close in meaning to 'chat.leaving_chatroom_warning'
			// further down, but it is a separate key with its own wording.
			_d.Add("general.exit_chatroom", TextManager.GetText("현재 진행중인 채팅방을 나가시겠습니까? 이 채팅방에 다시 참여할 수 없으며, 다시 참여하려면 모래시계를 사용해야 합니다."));

            // 'general.error_notice' explains that saved choice data could not be read back after
            // a failed save. It has no placeholder, so it cannot name the slot or the time
            // involved.
            _d.Add("general.error_notice", TextManager.GetText("저장 당시 서버나 인터넷 연결의 문제로 데이터가 제대로 저장되지 않아 저장된 선택지 데이터를 가져올 수 없습니다."));
            // The login-data error asks for a retry. It is separate from the credential errors
            // under 'login.', which report wrong input rather than a failed fetch.
            _d.Add("general.error_login", TextManager.GetText("로그인 데이터를 가져오지 못 했습니다. 다시 시도해 주세요."));
            _d.Add("general.unable_to_download_save_data", TextManager.GetText("세이브 데이터를 불러올 수 없습니다. 인터넷 연결을 확인하시고 재시도해주세요."));
            // The start-over caution begins with a bracketed tag and has two spaces before its
            // question. Both are literal characters kept in the stored value.
            _d.Add("general.start_over_caution", TextManager.GetText("[주의] 게임을 처음부터 시작합니다.  계속합니까?"));
            // The suspension notice for a changed game time is separate from
            // 'login.invalid_time_1' and '_2' below. Those two warn about a mismatch; this one
            // states the account is already suspended.
            _d.Add("general.time_modification", TextManager.GetText("게임시간 수정으로 인해 당신의 계정은 정지되었습니다."));
			
			

			// Video
			_d.Add("select.desc_video", TextManager.GetText("동영상을 재생합니다. 스트리밍 재생으로 Wi-Fi 연결을 권장드립니다."));
			// The video choices are separate keys for high and low resolution plus an opt-out,
			// under the description at 'select.desc_video'. Offering a further quality would need
			// its own key here, since nothing builds these keys from a quality value.
			_d.Add("select.sel_high_quality", TextManager.GetText("동영상 재생 (고해상도)"));
			_d.Add("select.sel_low_quality", TextManager.GetText("동영상 재생 (저해상도)"));
			// 'select.sel_not_play' is the third option, declining playback entirely, kept under
			// the same 'select.' prefix as the two quality choices.
			_d.Add("select.sel_not_play", TextManager.GetText("동영상을 재생하지 않습니다."));
			//Select
			_d.Add("select.retry", TextManager.GetText("재시도"));
			// 'select.retry' and 'select.start_over' are short button labels that share the
			// 'select.' prefix with the video choices. Nothing else groups them.
			_d.Add("select.start_over", TextManager.GetText("다시 시작"));
            
            // 'gift.join_reward' is the only key with the 'gift.' prefix in this table. Its text
            // names hourglasses but gives no count.
            _d.Add("gift.join_reward", TextManager.GetText("RFA 가입을 축하합니다. 가입보상으로 모래시계를 선물로 드립니다."));
            //Language
            _d.Add("ko_KR", TextManager.GetText("한국어"));
            // The language names use bare locale codes as keys, with no dotted prefix, unlike
            // every other entry. Each name is written in its own language, so 'en_US' maps to an
            // English name and the table does not hold Korean values only.
            _d.Add("en_US", TextManager.GetText("English"));
            
			//Help
			_d.Add("help.member", TextManager.GetText("멤버들의 프로필 사진과 상태 메시지를 확인할 수 있습니다."));
			// 'help.tip' tells the player how to close the help overlay. The other 'help.' entries
			// describe the individual menu items it covers.
			_d.Add("help.tip", TextManager.GetText("화면을 터치하면 도움말을 닫습니다."));
			// The 'help.' descriptions for text messages, calls and chat rooms are full sentences,
			// while 'help.album', 'help.email' and 'help.guest' below are short labels. The two
			// styles are kept as separate keys rather than paired.
			_d.Add("help.text_message", TextManager.GetText("문자메시지를 확인합니다."));
			_d.Add("help.call", TextManager.GetText("전화를 걸거나 부재중 전화를 확인합니다."));
			_d.Add("help.chatroom", TextManager.GetText("채팅방에 들어가 대화에 참여합니다."));

			// 'help.album' is a short label with no sentence form in this table.
			_d.Add("help.album", TextManager.GetText("앨범 확인"));

			// 'help.email' and 'help.guest' are short labels like 'help.album', each a separate
			// key.
			_d.Add("help.email", TextManager.GetText("이메일 확인"));
			_d.Add("help.guest", TextManager.GetText("파티게스트 확인"));

            // 'help.link' labels a link entry. No address is stored in this table, only the label.
            _d.Add("help.link", TextManager.GetText("링크"));
			// 'help.empty' holds a generic "in preparation" label that any help slot without
			// content can share.
			_d.Add("help.empty", TextManager.GetText("준비중"));

			// The help form has a title and three option labels under 'help.form.option.'. Each
			// option text is wrapped in square brackets inside the literal, so the brackets belong
			// to the value.
			_d.Add("help.form.title", TextManager.GetText("게임 진행에 문제가 있다면 양식을 작성해주세요."));
			// The bug-report option is the first of the three bracketed choices. The option keys
			// carry names, not numbers, so their order in a list is not fixed by this table.
			_d.Add("help.form.option.bug_report", TextManager.GetText("[버그 리포트]"));
			// 'help.form.option.data_lost' keeps its brackets in the value, like the other two
			// options.
			_d.Add("help.form.option.data_lost", TextManager.GetText("[데이터 손실 제보]"));
			// 'help.form.option.suggestions' is the last of the three form options defined here.
			_d.Add("help.form.option.suggestions", TextManager.GetText("[건의/제안]"));


			
			// The purchase-contact help is one lead sentence plus four numbered follow-ups,
			// '.confirm.1' to '.confirm.4'. There is no '.confirm.0' or '.confirm.5', so code that
			// walks the numbers has to start at 1 and stop at 4.
			_d.Add("help.store.contact", TextManager.GetText("구매 후에 결제아이템이 바로 지급되지 않으면, 구매창의 오른쪽 아래에 있는 Contact를 탭해주세요."));
			// Follow-up 1 gives the possible causes of a missing item after purchase. It is fixed
			// text with no placeholder for an order or receipt number.
			_d.Add("help.store.contact.confirm.1", TextManager.GetText("구매 후 결제 아이템이 바로 지급되지 않았다면 구글/애플의 일시적 서비스 장애이거나 인터넷의 문제일 수 있습니다."));
			// Follow-up 2 asks the player to send the receipt by email. The text names no address,
			// so none needs to be filled in.
			_d.Add("help.store.contact.confirm.2", TextManager.GetText("이러한 경우 번거로우시겠지만, 체리츠에게 영수증과 함께 직접 이메일을 보내주셔야 합니다."));
			// Follow-up 3 starts with an asterisk used as a footnote marker. The asterisk is part
			// of the stored value and is not formatting.
			_d.Add("help.store.contact.confirm.3", TextManager.GetText("*고의적인 허위정보 제공시 게임 이용이 제한됩니다."));
			// Follow-up 4 ends the sequence with a question that leads to a guide. Its number sets
			// its place only if the reader walks the suffixes in order.
			_d.Add("help.store.contact.confirm.4", TextManager.GetText("어떻게 연락해야 하는지 가이드를 보시겠습니까?"));
			// store
			_d.Add("store.buy_hourglass", TextManager.GetText("모래시계 구매할까요? Heart 사용: {0}"));
			// The hourglass panel text keeps a double space before the verb phrase, stored exactly
			// as written. Like the other panel texts it has no placeholder.
			_d.Add("store.hourglass_panel", TextManager.GetText("다양한 유료기능을 사용하기 위해 모래시계를  필요한 만큼 구매하실 수 있습니다."));
			// 'store.calling_panel' promises unlimited calls from one purchase, while its
			// '_for_ios' twin on the next line states a fixed count of 5000. The table stores both
			// and does not choose between them.
			_d.Add("store.calling_panel", TextManager.GetText("캐릭터에게 무제한으로 전화를 걸 수 있으며, 1회 구매로 영구히 사용할 수 있습니다."));
			// The iOS panel states its 5000-call limit as literal text, so the number shown never
			// follows any limit enforced at run time.
			_d.Add("store.calling_panel_for_ios", TextManager.GetText("1회 구매로 캐릭터에게 5000회 전화를 걸 수 있습니다."));
			// Six calling-card descriptions share the 'store.calling_card_' prefix: 'all' plus
			// five per-character suffixes jumin, zen, 707, yoosung and jaehee. The same six
			// suffixes appear again in the '_for_ios' and 'already_owned_' groups below.
			_d.Add("store.calling_card_all", TextManager.GetText("모두에게 무제한으로 전화를 걸 수 있는 카드입니다."));
			// Each per-character card line differs only in the name written into the literal. A
			// name is never inserted through a placeholder.
			_d.Add("store.calling_card_jumin", TextManager.GetText("한주민에게 무제한으로 전화를 걸 수 있는 카드입니다."));
			// The zen card keeps the name in Latin capitals inside the Korean sentence, matching
			// the value stored under 'name.g'.
			_d.Add("store.calling_card_zen", TextManager.GetText("ZEN에게 무제한으로 전화를 걸 수 있는 카드입니다."));
			// The 707 card uses the digits as the name, the same text stored under 'name.s'. The
			// key suffix is '707', not 'seven'.
			_d.Add("store.calling_card_707", TextManager.GetText("707에게 무제한으로 전화를 걸 수 있는 카드입니다."));
			// The yoosung card writes the name without the star that 'name.y' includes, so the two
			// values are not identical text.
			_d.Add("store.calling_card_yoosung", TextManager.GetText("유성에게 무제한으로 전화를 걸 수 있는 카드입니다."));
			// The jaehee card uses the given name only, while 'name.j' stores the full name.
			_d.Add("store.calling_card_jaehee", TextManager.GetText("제희에게 무제한으로 전화를 걸 수 있는 카드입니다."));
			// The \n escape puts a real line break into the value, so the purchase question and
			// the feature description show on two lines.
			_d.Add("store.buy_max_speed", TextManager.GetText("Max Speed 기능을 구매하시겠습니까?\n채팅을 아주 빠른 속도로 플레이할 수 있습니다."));

			// The iOS all-calls card spells out its total: five characters at 5000 calls each, 5 ×
			// 5000 = 25000, matching the five per-character iOS keys that follow. The figures are
			// written in the literals, so changing the per-character count means editing this text
			// and those five together.
			_d.Add("store.calling_card_all_for_ios", TextManager.GetText("모두에게 5000회 씩(총 25000회) 전화를 걸 수 있는 카드입니다."));
			// The per-character iOS cards state 5000 calls, the same figure as
			// 'store.calling_panel_for_ios'.
			_d.Add("store.calling_card_jumin_for_ios", TextManager.GetText("한주민에게 5000회 전화를 걸 수 있는 카드입니다."));
			// The zen iOS card follows the same sentence pattern as the others, with only the name
			// changed.
			_d.Add("store.calling_card_zen_for_ios", TextManager.GetText("ZEN에게 5000회 전화를 걸 수 있는 카드입니다."));
			// The 707 iOS card again uses '707' as both the key suffix and the displayed name.
			_d.Add("store.calling_card_707_for_ios", TextManager.GetText("707에게 5000회 전화를 걸 수 있는 카드입니다."));
			// The yoosung iOS card, fifth of the per-character series, has no star in the name.
			_d.Add("store.calling_card_yoosung_for_ios", TextManager.GetText("유성에게 5000회 전화를 걸 수 있는 카드입니다."));
			// The jaehee iOS card completes the five per-character keys that the 25000 total above
			// counts.
			_d.Add("store.calling_card_jaehee_for_ios", TextManager.GetText("제희에게 5000회 전화를 걸 수 있는 카드입니다."));


			// 'already_owned_calling_card_all' blocks the all-card when any single card is already
			// owned. The five per-character keys after it each report one card already held.
			// Together they cover the same six suffixes as the purchase keys.
			_d.Add("store.already_owned_calling_card_all", TextManager.GetText("다른 카드들 중 이미 하나라도 가지고 있다면 이 카드를 구입하실 수 없습니다."));
			// Each 'already_owned_' per-character text names its card directly. None of them uses
			// a placeholder.
			_d.Add("store.already_owned_calling_card_jumin", TextManager.GetText("한주민 카드는 이미 갖고있습니다."));
			_d.Add("store.already_owned_calling_card_zen", TextManager.GetText("ZEN 카드는 이미 갖고있습니다."));
			_d.Add("store.already_owned_calling_card_707", TextManager.GetText("707 카드는 이미 갖고있습니다."));
			_d.Add("store.already_owned_calling_card_yoosung", TextManager.GetText("유성 카드는 이미 갖고있습니다."));
			// The jaehee line ends the six-key 'already_owned_' set; there is no iOS-specific
			// variant of these messages.
			_d.Add("store.already_owned_calling_card_jaehee", TextManager.GetText("제희 카드는 이미 갖고있습니다."));


			//Setting
			_d.Add("setting.guest_warning", TextManager.GetText("계정을 등록 해 주세요."));
			// The 'setting.' keys label the settings screen. 'setting.guest_warning' just above
			// prompts an unregistered account to register, and the e-mail and password labels here
			// are the actions that follow registration.
			_d.Add("setting.change_email", TextManager.GetText("E-MAIL 수정하기"));
			_d.Add("setting.change_password", TextManager.GetText("비밀번호 변경하기"));
			// The three alarm toggles cover text messages, e-mail and chat rooms. Phone calls have
			// their own label, 'setting.phone_alarm', further down instead of a fourth 'alarm' key
			// here.
			_d.Add("setting.message_alarm", TextManager.GetText("문자 알람"));
			_d.Add("setting.email_alarm", TextManager.GetText("이메일 알람"));
			_d.Add("setting.chatroom_alarm", TextManager.GetText("채팅방 알람"));
			// 'setting.exit' is the menu label; the confirmation wording lives under
			// 'general.exit'.
			_d.Add("setting.exit", TextManager.GetText("게임 종료"));

			// Three sound pickers, for text, mail and ringtone, share the title
			// 'setting.alarm_sound'. The e-mail sound key repeats 'email_alarm' with '_sound'
			// added, so it is distinct from the toggle 'setting.email_alarm' above.
			_d.Add("setting.text_alarm_sound", TextManager.GetText("문자 수신음"));
			_d.Add("setting.email_alarm_sound", TextManager.GetText("메일 수신음"));
            _d.Add("setting.ringtone_sound", TextManager.GetText("전화 벨소리"));
            _d.Add("setting.alarm_sound", TextManager.GetText("벨소리 선택"));

            // 'setting.phone_alarm' is a one-word label. Its key does not follow the
            // '_alarm_sound' pattern of the pickers above it.
            _d.Add("setting.phone_alarm", TextManager.GetText("전화"));
			_d.Add("setting.go_mode_select", TextManager.GetText("모드 선택으로 가기"));
			// The VIP/coupon label keeps its slash and Latin letters as literal text.
			_d.Add("setting.vip_activate", TextManager.GetText("VIP/쿠폰 활성화"));
            _d.Add("setting.logout", TextManager.GetText("RFA 로그아웃"));
            // 'setting.reset_progress' is the button label and 'setting.reset_progress_warning'
            // the confirmation it leads to. 'setting.delete_account' pairs with its '_warning' key
            // the same way.
            _d.Add("setting.reset_progress", TextManager.GetText("게임을 처음부터"));
            _d.Add("setting.delete_account", TextManager.GetText("계정삭제"));
            // 'setting.clear_cache' has no matching warning key in this table.
            _d.Add("setting.clear_cache", TextManager.GetText("캐시 삭제"));
			_d.Add("setting.reset_progress_warning", TextManager.GetText("현재 상황을 저장하지 않고 게임을 처음부터 다시 시작하겠습니까?"));
			// The delete-account warning says both game data and purchase history are removed. It
			// is the longest of the three setting confirmations.
			_d.Add("setting.delete_account_warning", TextManager.GetText("계정을 삭제하면 모든 게임 데이터와 구매내역이 삭제되며 복구할 수 없습니다. 계속 진행하시겠습니까?"));
            // The mode-select notice ends with a trailing space inside the literal, and that space
            // is part of the stored value.
            _d.Add("setting.mode_select", TextManager.GetText("모드 선택화면으로 돌아갑니다. 채팅방을 이어 플레이 하시려면, 오리지널 스토리로 다시 돌어오셔야 합니다. "));

            // 'setting.buy_save_slot' and 'save_state.buy_save_slot' on the next line hold
            // identical text under different keys. Both are needed, because a lookup under either
            // prefix finds only its own entry.
            _d.Add("setting.buy_save_slot", TextManager.GetText("세이브 슬롯을 구매할까요?"));
            
			//Saving & Loading
			_d.Add(("save_state.buy_save_slot"), TextManager.GetText("세이브 슬롯을 구매할까요?"));
			// The slot prompts take the slot number through {0}. Formatted with 3,
			// 'save_state.overwrite' and 'save_state.save' put 3 straight after the slot word,
			// while 'save_state.delete' puts it before an ordinal suffix.
			_d.Add("save_state.overwrite", TextManager.GetText("슬롯{0}에 덮어쓰겠습니까?"));
			_d.Add("save_state.save", TextManager.GetText("슬롯{0}에 저장하겠습니까?"));
			_d.Add("save_state.delete", TextManager.GetText("{0}번째 슬롯을 삭제하겠습니까?"));
			// 'save_state.Saved' has a capital S. Keys are case-sensitive, so a lookup for
			// 'save_state.saved' finds nothing.
			_d.Add("save_state.Saved", TextManager.GetText("저장완료!"));

            //StorySelect Scene
            _d.Add("story_select.unlock_deep_story", TextManager.GetText("딥 스토리 모드를 해금하시겠습니까?"));
            //Login and Registrat
            _d.Add("login.input_credentials", TextManager.GetText("EMAIL과 비밀번호를 입력해 주세요."));
			// Credential errors separate the combined case from password-only and e-mail-only
			// checks. Three keys let a screen report which field was wrong.
			_d.Add("login.invalid_credentials", TextManager.GetText("EMAIL이나 비밀번호가 일치하지 않습니다."));
			_d.Add("login.invalid_password", TextManager.GetText("비밀번호를 확인해주세요."));
			_d.Add("login.invalid_email", TextManager.GetText("EMAIL을 확인해주세요."));

			// 'login.password_set_fail' is the one password-setting error key and has no
			// placeholder for a reason.
			_d.Add("login.password_set_fail", TextManager.GetText("암호설정에 실패했습니다."));

			// E-mail state messages: already in use, not existing, and reset mail sent. Each is a
			// fixed sentence, so none of them shows the address involved.
			_d.Add("login.email_in_use", TextManager.GetText("이미 사용되고있는 EMAIL입니다."));
            _d.Add("login.non_existing_email", TextManager.GetText("존재하지 않는 EMAIL입니다."));
            _d.Add("login.reset_email_sent", TextManager.GetText("비밀번호 재설정 EMAIL을 보냈습니다. 고객님의 이메일을 확인해주세요."));
            // 'login.type_in_email' is a separate key from 'login.input_credentials' above; it
            // asks for the e-mail alone.
            _d.Add("login.type_in_email", TextManager.GetText("EMAIL를 입력해 주세요."));
			// 'login.play_guest_notice' is the guest button label, 'login.play_guest_create' the
			// progress text while the guest account is created, and 'login.play_guest_warning' the
			// risk notice.
			_d.Add("login.play_guest_notice", TextManager.GetText("비회원으로 진행"));

			// The create message ends with a single ellipsis character rather than three dots, and
			// it is stored exactly as written.
			_d.Add("login.play_guest_create", TextManager.GetText("새로운 비회원 계정 생성 중…"));
			// The guest warning is one long value covering device changes and device-ID changes,
			// and it recommends registering an account. No line breaks are embedded.
			_d.Add("login.play_guest_warning", TextManager.GetText("비회원으로 진행 시 디바이스 변경/다른 애플 아이디 사용 등으로 인한 데이터 손실에 대해서는 책임지지 않습니다. 또한 아주 드문 경우에 기기 환경에 따라 디바이스 고유 ID의 변경으로 게임이 예고없이 재시작하는 경우가 보고되고 있습니다. 안전한 사용을 위해서는 설정에서 게임 계정을 등록하시기를 강력히 추천드립니다."));
            // The ban notice is one long value with a contact address written into the literal.
            // The address is plain text, not a format item, so the string needs no arguments.
            _d.Add("login.banned", TextManager.GetText("게임부정사용으로 중지된 계정입니다. 현재 로그인을 시도하면 게임이 모두 초기화 됩니다(모래시계, 하트, 플레이 데이터, 저장된 세이브 데이터). 게임을 초기화하고 계속하시겠습니까? 만약 부정사용이 아니라고 확신하신다면 help@bellato.com으로 문의 주세요."));
            
            // 'login.update_to_continue' is the only update prompt under 'login.'. The download
            // panel strings under 'loading.game_data_' are separate.
            _d.Add("login.update_to_continue", TextManager.GetText("게임을 업데이트 해주세요."));
            // The invalid-time message is split across '_1' and '_2'. The second begins with an
            // asterisk as a footnote, so the two read as one notice only when shown together.
            _d.Add("login.invalid_time_1", TextManager.GetText("휴대폰의 시간 정보와 저장된 시간 정보가 다릅니다. 게임 시작 시 설정한 시간에 맞게 휴대폰 설정을 바꾸어주세요."));
            _d.Add("login.invalid_time_2", TextManager.GetText("*다른 시간대에서 플레이하시려면 계정을 새로 만드셔야 합니다."));
            
			// The 'register.' keys label the registration form. 'register.register' is the action
			// label and 'register.info' the invitation text under it.
			_d.Add("register.register", TextManager.GetText("계정 등록"));
			// The \n\n pair puts a blank line between the invitation and the confidentiality
			// sentence.
			_d.Add("register.info", TextManager.GetText("귀하를 RFA의 멤버로 초대합니다.\n\nRFA 메신저에서 일어나는 모든 일은 기밀사항입니다."));
			// Viewing, closing and agreeing to the terms are three labels, so a toggle button can
			// swap between 'view_terms' and 'close_terms' without any formatting.
			_d.Add("register.view_terms", TextManager.GetText("이용약관 보기"));
			_d.Add("register.close_terms", TextManager.GetText("이용약관 닫기"));
			_d.Add("register.agree_terms", TextManager.GetText("이용약관 동의"));
			_d.Add("register.fill_all_fields", TextManager.GetText("필드를 모두 입력해 주세요."));
			// 'register.terms_content' holds a short descriptive label, not the terms text itself.
			_d.Add("register.terms_content", TextManager.GetText("이용약관 설명"));
			// Password-match and fill-all-fields are separate validation messages, each with no
			// placeholder.
			_d.Add("register.passwords_must_match", TextManager.GetText("비밀번호 확인 필드를 확인해주세요."));
			_d.Add("register.error", TextManager.GetText("오류가 생겼습니다."));
			// The success and generic-error messages pair with the numbered result keys below.
			// 'register.error' has the same text as 'register.code.2'.
			_d.Add("register.success", TextManager.GetText("RFA 멤버 가입에 성공했습니다!"));
            // 'register.must_agree' is shown when the terms box is not ticked and is separate from
            // 'register.agree_terms', the checkbox label.
            _d.Add("register.must_agree", TextManager.GetText("당신은 이용 약관에 동의해야합니다."));
            
            //Register result
            _d.Add("register.code.2", TextManager.GetText("오류가 생겼습니다."));
            // Result codes have entries only for 2 to 6 under 'register.code.'. There is none for
            // 0, 1 or any number above 6. A caller building 'register.code.' + 5 gets the
            // password/e-mail message; a caller building it with 1 gets no entry.
            _d.Add("register.code.3", TextManager.GetText("해당 이메일이 이미 존재합니다."));
            _d.Add("register.code.4", TextManager.GetText("이메일 형식이 잘못되었습니다."));
            // The 8-to-32 length rule is written into the text only. Nothing in this table
            // enforces it, and no space follows the first sentence's period.
            _d.Add("register.code.5", TextManager.GetText("비밀번호나 이메일을 확인해주세요.암호는 8-32자 여야 합니다."));
            // 'register.code.6' reports a send failure, the highest code with an entry.
            _d.Add("register.code.6", TextManager.GetText("전송에 실패했습니다."));
            
            //Chatroom
            _d.Add("chat.party_room_enter", TextManager.GetText("파티에 가게 되면 파티 참가자 수가 결정됩니다. 참가자의 이메일을 다시 확인하지 않고 진행하겠습니까? 파티 중간에 게임이 중단되지 않도록 주의해주세요."));
			// {0} receives the name of the member who entered, and the left-room line below uses
			// its {0} the same way. Formatted with 'V', each line begins with V.
			_d.Add("chat.n_entered_chatroom",TextManager.GetText("{0} 님이 입장하셨습니다."));
			_d.Add("chat.n_left_chatroom", TextManager.GetText("{0} 님이 대화방을 나가셨습니다."));
			// The leaving warning ties exit to losing progress and the conversation. It is
			// separate from 'general.exit_chatroom', which mentions hourglasses instead.
			_d.Add("chat.leaving_chatroom_warning", TextManager.GetText("지금 채팅방을 나가면 진행상황이 저장되지 않으며, 해당 대화에 다시 참여할 수없습니다. 계속하시겠습니까?"));
			// 'chat.conversation_complete' is a short notice that results are being saved,
			// separate from the 'loading.save_chat_data' progress text.
			_d.Add("chat.conversation_complete", TextManager.GetText("결과를 저장합니다."));
            // The signature pair is a caption, 'chat.sign_bottom', and a button, 'chat.sign'.
            _d.Add("chat.sign_bottom", TextManager.GetText("서명함으로서 RFA 기밀을 지킬 것에 동의합니다."));
            _d.Add("chat.sign", TextManager.GetText("서명하기"));
            // 'chat.force_participate' and 'chat.skip_day' are purchase-style prompts. Neither
            // states a price, so no currency amount is inserted.
            _d.Add("chat.force_participate", TextManager.GetText("지난 대화에 참여하시겠습니까?"));
            _d.Add("chat.skip_day", TextManager.GetText("다음날을 구매하시겠습니까? 다음날의 대화에 모두 참여하실 수 있습니다."));
            
            // Chat control buttons: pause, play, answer, and save-and-exit. Each is a short label
            // with no placeholder.
            _d.Add("chat.button_pause", TextManager.GetText("일시 정지"));
            _d.Add("chat.button_play", TextManager.GetText("채팅 재생"));
            _d.Add("chat.button_answer", TextManager.GetText("대답 하기"));
            _d.Add("chat.button_save", TextManager.GetText("저장하고 나가기"));
            // 'chat.skip' asks about skipping the prologue; it is not a general skip label for
            // chat rooms.
            _d.Add("chat.skip", TextManager.GetText("프롤로그를 스킵합니까?"));
            // The same text as 'general.chatroom_avail_title', kept under its own key.
            _d.Add("chat.new_chatroom", TextManager.GetText("새로운 채팅방이 열렸습니다!"));

            // The 'name.' keys use one letter after the dot, and each maps to the display name
            // written in its value. Ten letters are defined: u, v, h, s, g, y, j, a, o, m. Any
            // other letter has no entry.
            _d.Add("name.u", TextManager.GetText("Unknown"));
			_d.Add("name.v", TextManager.GetText("V"));
			_d.Add("name.h", TextManager.GetText("한주민"));
			_d.Add("name.s", TextManager.GetText("707"));
			_d.Add("name.g", TextManager.GetText("ZEN"));
			// The name stored for 'name.y' includes a star character, and the photo-album and
			// after-ending tabs below use the same starred text.
			_d.Add("name.y", TextManager.GetText("유성★"));
			_d.Add("name.j", TextManager.GetText("강제희"));
			_d.Add("name.a", TextManager.GetText("세란"));
			_d.Add("name.o", TextManager.GetText("세영"));
			// 'name.m' is the last name key and stores a descriptive word rather than a personal
			// name.
			_d.Add("name.m", TextManager.GetText("기계음"));


			// 'timezone.notice' labels the player's time zone. It has no placeholder, so the zone
			// itself is shown beside it, not inside it.
			_d.Add("timezone.notice", TextManager.GetText("고객님의 국제시간대 입니다."));
            

			//Chatroom_components
			_d.Add("chatroom.branch_notice_allok",TextManager.GetText("게임의 분기점입니다. 이제까지의 채팅 결과에 따라 미래가 달라집니다. 계속하겠습니까?"));
            // Two branch notices: 'allok' asks for confirmation at a branch point, and 'stop' asks
            // the player to finish reading first.
            _d.Add("chatroom.branch_notice_stop", TextManager.GetText("모든 대화를 다 보신 후에 클릭해주세요."));
            // Prologue titles run 'first_day.title.1' to '.17' with no gaps: seventeen entries,
            // more than the eleven used by most later chapters.
            _d.Add("first_day.title.1", TextManager.GetText("환영인사1"));
			_d.Add("first_day.title.2", TextManager.GetText("환영인사2"));
			_d.Add("first_day.title.3", TextManager.GetText("젠의 푸념"));
			_d.Add("first_day.title.4", TextManager.GetText("유성의 푸념"));
			_d.Add("first_day.title.5", TextManager.GetText("주민의 외로운 출근"));
			_d.Add("first_day.title.6", TextManager.GetText("세븐의 고양이 사랑"));
			_d.Add("first_day.title.7", TextManager.GetText("조사하는 세븐"));
			_d.Add("first_day.title.8", TextManager.GetText("제희의 기대"));
			// Titles 9 to 17 continue the same numbered sequence. Each is a plain string with no
			// placeholder, so none needs formatting.
			_d.Add("first_day.title.9", TextManager.GetText("주민의 호기심"));
			_d.Add("first_day.title.10", TextManager.GetText("젠이 회상하는 파티"));
			_d.Add("first_day.title.11", TextManager.GetText("일하기 싫은 세븐"));
			_d.Add("first_day.title.12", TextManager.GetText("파티 기대에 부푼 유성"));
			_d.Add("first_day.title.13", TextManager.GetText("두 남자의 걱정"));
			_d.Add("first_day.title.14", TextManager.GetText("파티 개최 의논"));
			_d.Add("first_day.title.15", TextManager.GetText("젠의 기대"));
			_d.Add("first_day.title.16", TextManager.GetText("설레는 유성"));
			// Title 17 is the last prologue entry; 'first_day.title.18' does not exist.
			_d.Add("first_day.title.17", TextManager.GetText("제희의 부탁"));

            // Common-route chapters use 'commonX_Y.title.N'. common1_1 runs from 1 to 11 with no
            // gaps.
            _d.Add("common1_1.title.1", TextManager.GetText("제희의 공지"));
			_d.Add("common1_1.title.2", TextManager.GetText("팬레터 받은 젠"));
			_d.Add("common1_1.title.3", TextManager.GetText("유성의 오므라이스"));
			_d.Add("common1_1.title.4", TextManager.GetText("고양이 다툼"));
			_d.Add("common1_1.title.5", TextManager.GetText("유성의 감상"));
			_d.Add("common1_1.title.6", TextManager.GetText("고양이를 싫어하는 젠"));
			_d.Add("common1_1.title.7", TextManager.GetText("V와 젠의 걱정"));
			_d.Add("common1_1.title.8", TextManager.GetText("유성의 의심"));
			_d.Add("common1_1.title.9", TextManager.GetText("신작을 맡은 젠"));
			_d.Add("common1_1.title.10", TextManager.GetText("로맨스 소설 회사"));
			// common1_1 stops at title 11, the usual chapter length in this table.
			_d.Add("common1_1.title.11", TextManager.GetText("제희의 서포트"));
            
            //common1_2

            _d.Add("common1_2.title.1", TextManager.GetText("젠에게 어울리는 여자"));
			// common1_2 continues with titles 1 to 11, title 1 being on the line just above.
			_d.Add("common1_2.title.2", TextManager.GetText("멈출 수 없는 롤롤"));
			_d.Add("common1_2.title.3", TextManager.GetText("주민과 고양이와 젠"));
			_d.Add("common1_2.title.4", TextManager.GetText("찾아야 할 사람"));
			_d.Add("common1_2.title.5", TextManager.GetText("잘생긴 젠"));
			_d.Add("common1_2.title.6", TextManager.GetText("팔찌의 제왕을 찾았다"));
			_d.Add("common1_2.title.7", TextManager.GetText("제희의 마음"));
			_d.Add("common1_2.title.8", TextManager.GetText("젠의 호들갑"));
			_d.Add("common1_2.title.9", TextManager.GetText("자본주의의 노예, 세븐"));
			_d.Add("common1_2.title.10", TextManager.GetText("할라피뇨 토핑은..."));
			// Title 11 ends common1_2; the next chapter key starts again from 1.
			_d.Add("common1_2.title.11", TextManager.GetText("자취생 유성"));

            // common1_3 has twelve titles, one more than its neighbours, so the highest valid
            // number for this chapter is 12.
            _d.Add("common1_3.title.1", TextManager.GetText("주민을 걱정하는 제희"));
			_d.Add("common1_3.title.2", TextManager.GetText("커피를 마시면 안돼"));
			_d.Add("common1_3.title.3", TextManager.GetText("제희의 위치"));
			_d.Add("common1_3.title.4", TextManager.GetText("유성을 낚은 세븐"));
			_d.Add("common1_3.title.5", TextManager.GetText("원망"));
			_d.Add("common1_3.title.6", TextManager.GetText("게임 접었습니다"));
			_d.Add("common1_3.title.7", TextManager.GetText("여친이 없는 이유"));
			_d.Add("common1_3.title.8", TextManager.GetText("찾았다, 그 사람"));
			_d.Add("common1_3.title.9", TextManager.GetText("네가 과연..."));
			_d.Add("common1_3.title.10", TextManager.GetText("파티 개최 확정"));
			_d.Add("common1_3.title.11", TextManager.GetText("다시 시작되는 게임"));
			// Title 12 exists only for common1_3 among the first-part common chapters.
			_d.Add("common1_3.title.12", TextManager.GetText("이상한 꿈"));

            // common1_4 defines only titles 1 to 3, far fewer than the earlier common chapters.
            _d.Add("common1_4.title.1", TextManager.GetText("기계인간"));
			_d.Add("common1_4.title.2", TextManager.GetText("무슨 말인지?"));
			_d.Add("common1_4.title.3", TextManager.GetText("유성의 환상"));

			// Route chapters begin here with keys of the form '<route><part>_<chapter>.title.N'.
			// yoosung1_1 runs from 1 to 11.
			_d.Add("yoosung1_1.title.1", TextManager.GetText("마지막 파티 사진"));
			_d.Add("yoosung1_1.title.2", TextManager.GetText("로봇녀 강 비서"));
			_d.Add("yoosung1_1.title.3", TextManager.GetText("과거의 유성"));
			_d.Add("yoosung1_1.title.4", TextManager.GetText("지금이 더 좋아"));
			_d.Add("yoosung1_1.title.5", TextManager.GetText("태엽 감고 싶다~"));
			_d.Add("yoosung1_1.title.6", TextManager.GetText("유성의 고민"));
			_d.Add("yoosung1_1.title.7", TextManager.GetText("발목을 다친 젠"));
			_d.Add("yoosung1_1.title.8", TextManager.GetText("불안을 해소하는 방법"));
			_d.Add("yoosung1_1.title.9", TextManager.GetText("젠을 걱정하는 제희"));
            _d.Add("yoosung1_1.title.10", TextManager.GetText("게임을 만드는 사람들"));
			// Title 11 ends yoosung1_1; its text ends with an ellipsis written as three dots.
			_d.Add("yoosung1_1.title.11", TextManager.GetText("예전 사진첩을 보니..."));
			
			// yoosung1_2 runs from 1 to 11.
			_d.Add("yoosung1_2.title.1", TextManager.GetText("리카와 유일한 혈연"));
			_d.Add("yoosung1_2.title.2", TextManager.GetText("세븐의 졸업선물"));
			_d.Add("yoosung1_2.title.3", TextManager.GetText("창 밖의 아기고양이"));
			_d.Add("yoosung1_2.title.4", TextManager.GetText("고양이 주인 후보 탈락자"));
			_d.Add("yoosung1_2.title.5", TextManager.GetText("아무도 모르는 전공"));
			_d.Add("yoosung1_2.title.6", TextManager.GetText("고양이를 노리는 707"));
			_d.Add("yoosung1_2.title.7", TextManager.GetText("주운 사람이 책임져"));
			_d.Add("yoosung1_2.title.8", TextManager.GetText("떠넘기기? 주인찾기!"));
			_d.Add("yoosung1_2.title.9", TextManager.GetText("누나와 닮았어..."));
			_d.Add("yoosung1_2.title.10", TextManager.GetText("리카의 그늘"));
            // Title 11 of yoosung1_2 has a {0} item, so its raw value shows braces and must be
            // formatted before display.
            _d.Add("yoosung1_2.title.11", TextManager.GetText("리카와 {0}"));

			
			// Branch titles use a '_b' suffix instead of a chapter number and start mid-count:
			// 'yoosung_b.title' defines 7 to 11 only, so 1 to 6 have no entries for this key
			// family.
			_d.Add("yoosung_b.title.7", TextManager.GetText("전 확신해요"));
			_d.Add("yoosung_b.title.8", TextManager.GetText("신경 쓰지 마세요"));
			_d.Add("yoosung_b.title.9", TextManager.GetText("말해야할 게 있음요"));
			_d.Add("yoosung_b.title.10", TextManager.GetText("말도 안돼"));
			_d.Add("yoosung_b.title.11", TextManager.GetText("혹시 유성이 본 사람?"));
			
			// The '_rp' form of the branch defines a single title, number 7.
			_d.Add("yoosung_b_rp.title.7", TextManager.GetText("모태솔로의 삶"));

			// yoosung1_3 runs from 1 to 11 with no gaps.
			_d.Add("yoosung1_3.title.1", TextManager.GetText("마법사 707"));
			_d.Add("yoosung1_3.title.2", TextManager.GetText("다른 사람"));
			_d.Add("yoosung1_3.title.3", TextManager.GetText("젠과 유성의 말다툼"));
			_d.Add("yoosung1_3.title.4", TextManager.GetText("출근 전 제희"));
			_d.Add("yoosung1_3.title.5", TextManager.GetText("떠오르는 사람들"));
			_d.Add("yoosung1_3.title.6", TextManager.GetText("제희의 술주정"));
			_d.Add("yoosung1_3.title.7", TextManager.GetText("주민의 조언"));
			_d.Add("yoosung1_3.title.8", TextManager.GetText("젠의 안도"));
			_d.Add("yoosung1_3.title.9", TextManager.GetText("위험! 긴급공지!"));
			// Like title 11 of yoosung1_2, this title needs one argument before display.
			_d.Add("yoosung1_3.title.10", TextManager.GetText("{0} 씨를 향한 마음"));//{0} = x
			_d.Add("yoosung1_3.title.11", TextManager.GetText("침착한 주민"));

			// yoosung2_1 opens the second part of the route, with titles 1 to 11.
			_d.Add("yoosung2_1.title.1", TextManager.GetText("젠을 뒤쫓는 그림자"));
			_d.Add("yoosung2_1.title.2", TextManager.GetText("휴가가는 주민"));
			_d.Add("yoosung2_1.title.3", TextManager.GetText("잘 잤어요?"));
			_d.Add("yoosung2_1.title.4", TextManager.GetText("젠이 사는 곳은...?"));
			_d.Add("yoosung2_1.title.5", TextManager.GetText("안전 확보..그렇지만..."));
			_d.Add("yoosung2_1.title.6", TextManager.GetText("V 형을 이해할 수 없어!"));
			_d.Add("yoosung2_1.title.7", TextManager.GetText("세븐의 부담"));
			_d.Add("yoosung2_1.title.8", TextManager.GetText("유성과 V의 충돌"));
			_d.Add("yoosung2_1.title.9", TextManager.GetText("나도 충격먹음!"));
			_d.Add("yoosung2_1.title.10", TextManager.GetText("상황을 보고하겠습니다"));
			// Title 11 ends yoosung2_1.
			_d.Add("yoosung2_1.title.11", TextManager.GetText("다시 나타난 스토커"));

			// yoosung_b2 defines titles 9 and 10 only.
			_d.Add("yoosung_b2.title.9", TextManager.GetText("기다릴게요"));
			_d.Add("yoosung_b2.title.10", TextManager.GetText("불길한 예감"));
            
			
			// Keys with the 'storyroom.' prefix reuse a chat key's route and chapter but are a
			// separate family. 'storyroom.yoosung_b.title.10' and 'yoosung_b.title.10' are two
			// entries with different text. Storyroom numbering is sparse and follows no fixed
			// range.
			_d.Add("storyroom.yoosung_b.title.10", TextManager.GetText("또 다시 잃을 순 없어"));
			_d.Add("storyroom.yoosung_b.title.11", TextManager.GetText("난 당신을 지킬 거예요"));

			// 'storyroom.yoosung_b_rp' has title 7 only, the same number as its chat-side '_rp'
			// title.
			_d.Add("storyroom.yoosung_b_rp.title.7", TextManager.GetText("수행에 들라"));

			// 'storyroom.yoosung2_1' defines titles 6, 8 and 9 only.
			_d.Add("storyroom.yoosung2_1.title.6", TextManager.GetText("똑같은 수법"));
			_d.Add("storyroom.yoosung2_1.title.8", TextManager.GetText("거짓말일 거야"));
			_d.Add("storyroom.yoosung2_1.title.9", TextManager.GetText("형이 나빠요"));

			// 'storyroom.yoosung_b2.title.8' has the same text as 'storyroom.yoosung2_1.title.8'.
			// The two keys are independent.
			_d.Add("storyroom.yoosung_b2.title.8", TextManager.GetText("거짓말일 거야"));
			_d.Add("storyroom.yoosung_b2.title.10", TextManager.GetText("우리 같이 떠나요"));

			

			// yoosung2_2 has nine titles, 1 to 9, with no 10 or 11.
			_d.Add("yoosung2_2.title.1", TextManager.GetText("수상한 이메일"));
			_d.Add("yoosung2_2.title.2", TextManager.GetText("한 지붕 두 남자"));
			_d.Add("yoosung2_2.title.3", TextManager.GetText("V의 눈"));
			_d.Add("yoosung2_2.title.4", TextManager.GetText("충격적인 사실들"));
			_d.Add("yoosung2_2.title.5", TextManager.GetText("조사 결과를 보고할게"));
			
			// Titles 6 to 9 complete yoosung2_2 after a blank line; the blank line has no effect
			// on the table.
			_d.Add("yoosung2_2.title.6", TextManager.GetText("기다리는 사람들"));
			_d.Add("yoosung2_2.title.7", TextManager.GetText("홀로 남은 젠"));
			_d.Add("yoosung2_2.title.8", TextManager.GetText("모자란 퍼즐 조각"));
			_d.Add("yoosung2_2.title.9", TextManager.GetText("미안해 또 미안해"));


			// 'storyroom.yoosung2_2' runs 1 to 5 with no gaps, unlike most storyroom groups.
			_d.Add("storyroom.yoosung2_2.title.1", TextManager.GetText("누나에게"));
			_d.Add("storyroom.yoosung2_2.title.2", TextManager.GetText("세븐의 집"));
			_d.Add("storyroom.yoosung2_2.title.3", TextManager.GetText("유성과 주민의 거래"));
			_d.Add("storyroom.yoosung2_2.title.4", TextManager.GetText("모두를 실망시켰어요"));
			_d.Add("storyroom.yoosung2_2.title.5", TextManager.GetText("해커의 은신처로"));

			// yoosung2_3 runs from 1 to 10. The title 3 literal keeps a trailing space as part of
			// its value.
			_d.Add("yoosung2_3.title.1", TextManager.GetText("제희의 믿음"));
			_d.Add("yoosung2_3.title.2", TextManager.GetText("잠이 오지 않는 밤"));
			_d.Add("yoosung2_3.title.3", TextManager.GetText("무사히 개최하길 "));
			_d.Add("yoosung2_3.title.4", TextManager.GetText("불안한 젠"));
			_d.Add("yoosung2_3.title.5", TextManager.GetText("그들을 믿고 기다리자"));
			_d.Add("yoosung2_3.title.6", TextManager.GetText("제발 연락해줘"));
			_d.Add("yoosung2_3.title.7", TextManager.GetText("귀환"));
			_d.Add("yoosung2_3.title.8", TextManager.GetText("해커의 목적은.."));
			_d.Add("yoosung2_3.title.9", TextManager.GetText("안심하는 젠과 제희"));
			// Title 10 is the highest yoosung2_3 entry.
			_d.Add("yoosung2_3.title.10", TextManager.GetText("내일 보도록 하지"));

			// yoosung_b3 defines title 6 only.
			_d.Add("yoosung_b3.title.6", TextManager.GetText("돌아오지 않는 그"));

			// 'storyroom.yoosung2_3' defines 1, 4, 5, 6, 7, 9 and 10. Numbers 2, 3 and 8 have no
			// entry.
			_d.Add("storyroom.yoosung2_3.title.1", TextManager.GetText("산 속의 건물"));
			_d.Add("storyroom.yoosung2_3.title.4", TextManager.GetText("잠입 성공"));
			_d.Add("storyroom.yoosung2_3.title.5", TextManager.GetText("아름다운 낙원"));
			_d.Add("storyroom.yoosung2_3.title.6", TextManager.GetText("강탈"));
			_d.Add("storyroom.yoosung2_3.title.7", TextManager.GetText("유성의 부탁"));
			_d.Add("storyroom.yoosung2_3.title.9", TextManager.GetText("리카와 유성 그리고 샐리"));
			_d.Add("storyroom.yoosung2_3.title.10", TextManager.GetText("성장한 유성"));

			// The b3 storyroom titles are 5 and 6, and the '_rp' variant has title 5 only.
			_d.Add("storyroom.yoosung_b3.title.5", TextManager.GetText("그녀를 지킨 대가"));
			_d.Add("storyroom.yoosung_b3.title.6", TextManager.GetText("역할놀이"));
			_d.Add("storyroom.yoosung_b3_rp.title.5", TextManager.GetText("대답없는 질문"));

			// jaehee1_1 starts the jaehee route with titles 1 to 11.
			_d.Add("jaehee1_1.title.1", TextManager.GetText("컨트롤 할 수 없어!"));
			_d.Add("jaehee1_1.title.2", TextManager.GetText("외로운 젠"));
			_d.Add("jaehee1_1.title.3", TextManager.GetText("체리팜 티켓"));
			_d.Add("jaehee1_1.title.4", TextManager.GetText("주민의 갑질 폭로"));
			_d.Add("jaehee1_1.title.5", TextManager.GetText("악덕 상사는 무서워"));
			_d.Add("jaehee1_1.title.6", TextManager.GetText("굶어도 프리랜서"));
			_d.Add("jaehee1_1.title.7", TextManager.GetText("젠이 존경스러운 제희"));
			_d.Add("jaehee1_1.title.8", TextManager.GetText("유성의 고민"));
			_d.Add("jaehee1_1.title.9", TextManager.GetText("행복을 추구하는 삶"));
			_d.Add("jaehee1_1.title.10", TextManager.GetText("제희의 연애"));
			_d.Add("jaehee1_1.title.11", TextManager.GetText("출장에서 돌아온 주민"));

			// jaehee1_2 runs from 1 to 11.
			_d.Add("jaehee1_2.title.1", TextManager.GetText("유성과 등록금"));
			_d.Add("jaehee1_2.title.2", TextManager.GetText("젠의 부상"));
			_d.Add("jaehee1_2.title.3", TextManager.GetText("젠을 걱정하는 제희"));
			_d.Add("jaehee1_2.title.4", TextManager.GetText("젠의 회복력의 근원"));
			_d.Add("jaehee1_2.title.5", TextManager.GetText("새로운 프로젝트"));
			_d.Add("jaehee1_2.title.6", TextManager.GetText("우리를 노리는 누군가"));
			_d.Add("jaehee1_2.title.7", TextManager.GetText("스토커에 대한 입장차이"));
			_d.Add("jaehee1_2.title.8", TextManager.GetText("경호원을 배치하는 주민"));
			_d.Add("jaehee1_2.title.9", TextManager.GetText("병문안 가는 건 어때?"));
			_d.Add("jaehee1_2.title.10", TextManager.GetText("젠의 집으로"));
			_d.Add("jaehee1_2.title.11", TextManager.GetText("오랜만에 느끼는 기분"));

			// jaehee_b defines titles 10 and 11 only, so its branch family starts later than
			// yoosung_b did.
			_d.Add("jaehee_b.title.10", TextManager.GetText("병문안"));
			_d.Add("jaehee_b.title.11", TextManager.GetText("끝나지 않는 일"));

			// jaehee1_3 runs from 1 to 11.
			_d.Add("jaehee1_3.title.1", TextManager.GetText("심장이 뛰어요!"));
			_d.Add("jaehee1_3.title.2", TextManager.GetText("젠의 방"));
			_d.Add("jaehee1_3.title.3", TextManager.GetText("제희에게 휴가를!"));
			_d.Add("jaehee1_3.title.4", TextManager.GetText("나도 휴식이 필요해!"));
			_d.Add("jaehee1_3.title.5", TextManager.GetText("고양이 호텔 체인"));
			_d.Add("jaehee1_3.title.6", TextManager.GetText("절대 반대!"));
			_d.Add("jaehee1_3.title.7", TextManager.GetText("커피에 대한 흥미"));
			_d.Add("jaehee1_3.title.8", TextManager.GetText("해커의 정체 발견"));
			_d.Add("jaehee1_3.title.9", TextManager.GetText("몰랐던 제희의 모습"));
			_d.Add("jaehee1_3.title.10", TextManager.GetText("새로운 업무 추가"));
			_d.Add("jaehee1_3.title.11", TextManager.GetText("젠과 707의 거래"));

			
			// These storyroom entries for jaehee_b2 are added before the jaehee2_1 chat titles.
			// The order of Add calls has no effect on lookups, since a Dictionary finds entries by
			// key, not by position.
			_d.Add("storyroom.jaehee_b2.title.8", TextManager.GetText("차게 식은 마음"));
			_d.Add("storyroom.jaehee_b2.title.9", TextManager.GetText("나쁜 안색"));
			_d.Add("storyroom.jaehee_b2.title.10", TextManager.GetText("휴식"));
            
			
			
			// 'storyroom.jaehee1_1' has title 4 only.
			_d.Add("storyroom.jaehee1_1.title.4", TextManager.GetText("주민을 배웅하는 제희"));

			// 'storyroom.jaehee1_2' defines 5, 7, 9 and 10.
			_d.Add("storyroom.jaehee1_2.title.5", TextManager.GetText("해커의 흔적"));
			_d.Add("storyroom.jaehee1_2.title.7", TextManager.GetText("주민에게 걸려온 전화"));
			_d.Add("storyroom.jaehee1_2.title.9", TextManager.GetText("제희와 어머니"));
			_d.Add("storyroom.jaehee1_2.title.10", TextManager.GetText("제가 젠 씨를 보호할게요"));

			// 'storyroom.jaehee_b' defines 9, 10 and 11. Title 10's literal ends with two dots.
			_d.Add("storyroom.jaehee_b.title.9", TextManager.GetText("젠 곁에 있을 사람"));
			_d.Add("storyroom.jaehee_b.title.10", TextManager.GetText("혹시.."));
			_d.Add("storyroom.jaehee_b.title.11", TextManager.GetText("벗어날 수 없는 굴레"));

			
			// 'storyroom.jaehee_b_rp' has title 9 only.
			_d.Add("storyroom.jaehee_b_rp.title.9", TextManager.GetText("벗어나는 게임"));

			
			// 'storyroom.jaehee1_3' defines 2, 3, 6, 7, 10 and 11. Two entries share a text stem
			// with the digits 1 and 2 written into the literal, not filled from a placeholder.
			_d.Add("storyroom.jaehee1_3.title.2", TextManager.GetText("제희의 과거 1"));
			_d.Add("storyroom.jaehee1_3.title.3", TextManager.GetText("비서실장 강제희"));
			_d.Add("storyroom.jaehee1_3.title.6", TextManager.GetText("해커 추적"));
			_d.Add("storyroom.jaehee1_3.title.7", TextManager.GetText("젠의 요리"));
			_d.Add("storyroom.jaehee1_3.title.10", TextManager.GetText("행복을 놓치지마요"));
			_d.Add("storyroom.jaehee1_3.title.11", TextManager.GetText("제희의 과거 2"));

			
			// jaehee2_1 runs from 1 to 11.
			_d.Add("jaehee2_1.title.1", TextManager.GetText("저 혼자 할 수 있습니다."));
			_d.Add("jaehee2_1.title.2", TextManager.GetText("제희를 걱정하는 젠"));
			_d.Add("jaehee2_1.title.3", TextManager.GetText("마음이 따뜻한 멤버들"));
			_d.Add("jaehee2_1.title.4", TextManager.GetText("허튼 생각하지마"));
			_d.Add("jaehee2_1.title.5", TextManager.GetText("카페에서 느낀 여유"));
			_d.Add("jaehee2_1.title.6", TextManager.GetText("자유의 몸!"));
			_d.Add("jaehee2_1.title.7", TextManager.GetText("카페 일은 대충해"));
			_d.Add("jaehee2_1.title.8", TextManager.GetText("모든 길이 열려있잖아요"));
			_d.Add("jaehee2_1.title.9", TextManager.GetText("서로를 응원하자"));
			_d.Add("jaehee2_1.title.10", TextManager.GetText("젠의 선물"));
			_d.Add("jaehee2_1.title.11", TextManager.GetText("제희 누나 화이팅!"));

			// jaehee_b2 defines titles 9 and 10.
			_d.Add("jaehee_b2.title.9", TextManager.GetText("제희 씨는 기계가 아닌데"));
			_d.Add("jaehee_b2.title.10", TextManager.GetText("병원으로"));
			
			
			// 'storyroom.jaehee2_1' defines 2, 4, 7 and 8.
			_d.Add("storyroom.jaehee2_1.title.2", TextManager.GetText("민트아이와 접선"));
			_d.Add("storyroom.jaehee2_1.title.4", TextManager.GetText("당신 때문이야"));
			_d.Add("storyroom.jaehee2_1.title.7", TextManager.GetText("V가 추천한 이력서"));
			_d.Add("storyroom.jaehee2_1.title.8", TextManager.GetText("행복해질 수 있어요"));

			

			// jaehee2_2 runs from 1 to 11.
			_d.Add("jaehee2_2.title.1", TextManager.GetText("핸드밀을 사용해봤습니다"));
			_d.Add("jaehee2_2.title.2", TextManager.GetText("프레젠테이션 완성!"));
			_d.Add("jaehee2_2.title.3", TextManager.GetText("강비서"));
			_d.Add("jaehee2_2.title.4", TextManager.GetText("응원과 관심"));
			_d.Add("jaehee2_2.title.5", TextManager.GetText("제희와 젠의 커피타임"));
			_d.Add("jaehee2_2.title.6", TextManager.GetText("고~급~유~고~급~유~"));
			_d.Add("jaehee2_2.title.7", TextManager.GetText("주민과 제희의 대립"));
			_d.Add("jaehee2_2.title.8", TextManager.GetText("자아의 신화"));
			_d.Add("jaehee2_2.title.9", TextManager.GetText("해고"));
			_d.Add("jaehee2_2.title.10", TextManager.GetText("세븐이 묻어둔 사진"));
			_d.Add("jaehee2_2.title.11", TextManager.GetText("이해할 수 없는 일이야"));

			
			// 'storyroom.jaehee2_2' defines titles 5 and 6 only.
			_d.Add("storyroom.jaehee2_2.title.5", TextManager.GetText("제희의 결심"));
			_d.Add("storyroom.jaehee2_2.title.6", TextManager.GetText("성공적인 프레젠테이션..?"));
			

			// jaehee2_3 runs from 1 to 11.
			_d.Add("jaehee2_3.title.1", TextManager.GetText("죄송하고... 감사합니다"));
			_d.Add("jaehee2_3.title.2", TextManager.GetText("제희의 용기에 박수를"));
			_d.Add("jaehee2_3.title.3", TextManager.GetText("복수의 시작"));
			_d.Add("jaehee2_3.title.4", TextManager.GetText("주민형이 내 베이비를ㅠㅠ"));
			_d.Add("jaehee2_3.title.5", TextManager.GetText("유성의 다짐"));
			_d.Add("jaehee2_3.title.6", TextManager.GetText("행복한 길을 찾길"));
			_d.Add("jaehee2_3.title.7", TextManager.GetText("생애 첫 드라이브 성적"));
			_d.Add("jaehee2_3.title.8", TextManager.GetText("주민을 걱정하는 제희"));
			_d.Add("jaehee2_3.title.9", TextManager.GetText("다시 찾아온 위협"));
			// The \" escapes place literal double quotes around the title text, so the stored
			// value begins and ends with a quote mark.
			_d.Add("jaehee2_3.title.10", TextManager.GetText("\"제희 씨\""));
			_d.Add("jaehee2_3.title.11", TextManager.GetText("사라진 해커"));

			

			
			// jaehee_b3 and jaehee_b3_rp each have title 8 only.
			_d.Add("jaehee_b3.title.8", TextManager.GetText("새 비서"));
			_d.Add("jaehee_b3_rp.title.8", TextManager.GetText("수상한 예감"));

			
			
			// 'storyroom.jaehee2_3' defines titles 3 and 10.
			_d.Add("storyroom.jaehee2_3.title.3", TextManager.GetText("운전연습은 이 차로 해볼까"));
			_d.Add("storyroom.jaehee2_3.title.10", TextManager.GetText("주민아 부탁해"));

			// The single quotes around this storyroom title are literal characters in the value
			// and need no escaping inside a C# double-quoted string.
			_d.Add("storyroom.jaehee_b3.title.8", TextManager.GetText("'한주민 이사 비서실장'"));
			_d.Add("storyroom.jaehee_b3_rp.title.8", TextManager.GetText("뜻밖의 방문자"));

			
			// jaehee2_4 has only title 1, the same single-title pattern used by zen2_4, jumin2_4
			// and seven2_4.
			_d.Add("jaehee2_4.title.1", TextManager.GetText("파티장에서 봐요"));

			

			// zen1_1 runs from 1 to 11.
			_d.Add("zen1_1.title.1", TextManager.GetText("대스타가 되려면"));
			_d.Add("zen1_1.title.2", TextManager.GetText("마케팅의 고수"));
			_d.Add("zen1_1.title.3", TextManager.GetText("잘생긴 내 얼굴"));
			_d.Add("zen1_1.title.4", TextManager.GetText("아름다움의 가치"));
			_d.Add("zen1_1.title.5", TextManager.GetText("신작 주연을 맡았어!"));
			_d.Add("zen1_1.title.6", TextManager.GetText("에코걸? 대박이다!"));
			_d.Add("zen1_1.title.7", TextManager.GetText("우리 회사 광고 모델로"));
			_d.Add("zen1_1.title.8", TextManager.GetText("한주민+고양이 절대사절!"));
			_d.Add("zen1_1.title.9", TextManager.GetText("전 롤롤의 평화를 지킬게요"));
			// The title 10 literal ends with a space, and that space is kept in the stored value.
			_d.Add("zen1_1.title.10", TextManager.GetText("젠 vs 주민 "));
			_d.Add("zen1_1.title.11", TextManager.GetText("난 고양이 편이다옹!"));
			
			//zen1_2
			_d.Add("zen1_2.title.1", TextManager.GetText("발목 부상"));
			// zen1_2 runs from 1 to 11, title 1 being on the line above.
			_d.Add("zen1_2.title.2", TextManager.GetText("젠 씨가 빨리 나으시길"));
			_d.Add("zen1_2.title.3", TextManager.GetText("굿바이 에코걸 사인이여!"));
			_d.Add("zen1_2.title.4", TextManager.GetText("퇴원한 젠"));
			_d.Add("zen1_2.title.5", TextManager.GetText("힘내요 형"));
			_d.Add("zen1_2.title.6", TextManager.GetText("병문안 갈 사람"));
			_d.Add("zen1_2.title.7", TextManager.GetText("707의 비밀~.ㅇ"));
			// Title 8 of zen1_2 has a {0} item and needs an argument before display.
			_d.Add("zen1_2.title.8", TextManager.GetText("{0} 씨가 가면 좋을 듯!"));//{0} = x
			_d.Add("zen1_2.title.9", TextManager.GetText("경계하는 제희"));
			_d.Add("zen1_2.title.10", TextManager.GetText("주민이 믿는 것"));
			_d.Add("zen1_2.title.11", TextManager.GetText("멤버들의 가족 이야기"));

			
			// zen1_3 runs from 1 to 11.
			_d.Add("zen1_3.title.1", TextManager.GetText("다들 갑자기 왜 이래"));
			_d.Add("zen1_3.title.2", TextManager.GetText("우울함을 해소하는 방법"));
			_d.Add("zen1_3.title.3", TextManager.GetText("포기할 수밖에 없는데..."));
			_d.Add("zen1_3.title.4", TextManager.GetText("미래에 대한 두려움"));
			_d.Add("zen1_3.title.5", TextManager.GetText("프로의식이 없는 거야"));
			_d.Add("zen1_3.title.6", TextManager.GetText("글쎄 에코걸이 말야!"));
			_d.Add("zen1_3.title.7", TextManager.GetText("젠의 차별"));
			_d.Add("zen1_3.title.8", TextManager.GetText("팬으로서 말씀드리면..."));
			_d.Add("zen1_3.title.9", TextManager.GetText("미이라를 초대하자"));
			_d.Add("zen1_3.title.10", TextManager.GetText("주민 in 주말 농장"));
			_d.Add("zen1_3.title.11", TextManager.GetText("주체할 수 없는 마음"));
			

			// zen_b defines title 10 only.
			_d.Add("zen_b.title.10", TextManager.GetText("아직도 함께인 건가?"));

			
			// zen_b_rp also defines title 10 only, matching zen_b's number.
			_d.Add("zen_b_rp.title.10", TextManager.GetText("불안한 주민"));

			
			// 'storyroom.zen1_2' has title 6 only.
			_d.Add("storyroom.zen1_2.title.6", TextManager.GetText("오늘 저녁에 깁스 풀어보면..."));

			// 'storyroom.zen1_3' defines 1, 2, 3 and 5 to 10. Number 4 has no entry, and three
			// titles carry the digits 1 to 3 as literal text.
			_d.Add("storyroom.zen1_3.title.1", TextManager.GetText("젠과 가족 1"));
			_d.Add("storyroom.zen1_3.title.2", TextManager.GetText("솔직히 말하지 못한 젠"));
			_d.Add("storyroom.zen1_3.title.3", TextManager.GetText("젠의 집 앞에 선 리무진"));
			_d.Add("storyroom.zen1_3.title.5", TextManager.GetText("젠과 가족 2"));
			_d.Add("storyroom.zen1_3.title.6", TextManager.GetText("어서와. 드디어 만났어"));
			_d.Add("storyroom.zen1_3.title.7", TextManager.GetText("주민이 싫었던 이유"));
			_d.Add("storyroom.zen1_3.title.8", TextManager.GetText("젠과 가족 3"));
			_d.Add("storyroom.zen1_3.title.9", TextManager.GetText("보여주고 싶었던 것"));
			_d.Add("storyroom.zen1_3.title.10", TextManager.GetText("오빠~ 저 왔어요"));

			

			
			// 'storyroom.zen_b' defines titles 9 and 10.
			_d.Add("storyroom.zen_b.title.9", TextManager.GetText("내가 싫어?"));
			_d.Add("storyroom.zen_b.title.10", TextManager.GetText("하룻밤"));

			
			// 'storyroom.zen_b_rp' defines titles 9 and 10 as well.
			_d.Add("storyroom.zen_b_rp.title.9", TextManager.GetText("짧은 이별"));
			_d.Add("storyroom.zen_b_rp.title.10", TextManager.GetText("다시 시작하자"));

			
			
			// zen2_1 runs from 1 to 11.
			_d.Add("zen2_1.title.1", TextManager.GetText("이것이 RFA 앱의 힘!!"));
			_d.Add("zen2_1.title.2", TextManager.GetText("젠의 신작"));
			_d.Add("zen2_1.title.3", TextManager.GetText("두 분께 드리고 싶은 말"));
			_d.Add("zen2_1.title.4", TextManager.GetText("내가 펜을 어디에 뒀지"));
			_d.Add("zen2_1.title.5", TextManager.GetText("예전 파티는 말이죠..."));
			_d.Add("zen2_1.title.6", TextManager.GetText("제희만 접속 중?"));
			_d.Add("zen2_1.title.7", TextManager.GetText("가족들은 내 얼굴더러..."));
			_d.Add("zen2_1.title.8", TextManager.GetText("가족의 의미"));
			_d.Add("zen2_1.title.9", TextManager.GetText("이제 끝일지도 몰라"));
			_d.Add("zen2_1.title.10", TextManager.GetText("현재 여론은 좋지 않지만..."));
			_d.Add("zen2_1.title.11", TextManager.GetText("주민의 대처방법"));
			
			// zen2_2 runs from 1 to 11. Title 6 keeps a trailing space in its literal.
			_d.Add("zen2_2.title.1", TextManager.GetText("불공평해요"));
			_d.Add("zen2_2.title.2", TextManager.GetText("뮤지컬을 처음 시작했을 때"));
			_d.Add("zen2_2.title.3", TextManager.GetText("제희의 판단"));
			_d.Add("zen2_2.title.4", TextManager.GetText("젠과 주민의 첫 만남"));
			_d.Add("zen2_2.title.5", TextManager.GetText("에코걸의 뒤를 캐낼 거임"));
			_d.Add("zen2_2.title.6", TextManager.GetText("형 포기하지 말아요! "));
			_d.Add("zen2_2.title.7", TextManager.GetText("나 다시 일어설게"));
			_d.Add("zen2_2.title.8", TextManager.GetText("젠을 믿는 사람들"));
			_d.Add("zen2_2.title.9", TextManager.GetText("수상한 에코걸"));
			_d.Add("zen2_2.title.10", TextManager.GetText("내 곁에 있어줘서 고마워"));
			_d.Add("zen2_2.title.11", TextManager.GetText("젠의 기자회견"));

			
			// zen_b2 defines titles 6 and 7.
			_d.Add("zen_b2.title.6", TextManager.GetText("방송국에서"));
			_d.Add("zen_b2.title.7", TextManager.GetText("젠 형 토크쇼 반응이..."));

			
			
			// zen2_3 runs from 1 to 11. The title 4 literal has a trailing space.
			_d.Add("zen2_3.title.1", TextManager.GetText("준비는 잘 되어가나?"));
			_d.Add("zen2_3.title.2", TextManager.GetText("비상사태 발생;;"));
			_d.Add("zen2_3.title.3", TextManager.GetText("아까 그 꿈이.."));
			_d.Add("zen2_3.title.4", TextManager.GetText("날 도와라! "));
			_d.Add("zen2_3.title.5", TextManager.GetText("주민의 불만"));
			_d.Add("zen2_3.title.6", TextManager.GetText("시스템 복구 성공! 하지만..."));
			_d.Add("zen2_3.title.7", TextManager.GetText("어깨가 무거워요"));
			_d.Add("zen2_3.title.8", TextManager.GetText("너무 안이하게 생각했던 거 아냐?"));
			_d.Add("zen2_3.title.9", TextManager.GetText("사건의 진상"));
			_d.Add("zen2_3.title.10", TextManager.GetText("밝혀지는 사실"));
			_d.Add("zen2_3.title.11", TextManager.GetText("마지막 보고"));

			
			// zen2_4 has title 1 only.
			_d.Add("zen2_4.title.1", TextManager.GetText("파티..기자회견을 기대해"));

			// The second-part common chapters sit between the zen and jumin blocks. Their place in
			// the method has no bearing on lookups. common2_1 runs from 1 to 11.
			_d.Add("common2_1.title.1", TextManager.GetText("다시 파티를 열게 되다니"));
			_d.Add("common2_1.title.2", TextManager.GetText("내게 감정표현이란"));
			_d.Add("common2_1.title.3", TextManager.GetText("고양이 사업이라니"));
			_d.Add("common2_1.title.4", TextManager.GetText("응답하라~!"));
			_d.Add("common2_1.title.5", TextManager.GetText("부자들의 삶은 달라도 너무 달라"));
			_d.Add("common2_1.title.6", TextManager.GetText("내가 어떻게 사냐구여? "));
			_d.Add("common2_1.title.7", TextManager.GetText("티격태격"));
			_d.Add("common2_1.title.8", TextManager.GetText("아휴 형들도 참"));
			_d.Add("common2_1.title.9", TextManager.GetText("에이 솔직히 말해봐~"));
			_d.Add("common2_1.title.10", TextManager.GetText("연애라면 나지"));
			_d.Add("common2_1.title.11", TextManager.GetText("주민 형 설마...?"));

			// common2_2 runs from 1 to 11.
			_d.Add("common2_2.title.1", TextManager.GetText("게임할 시간에 운동을 해"));
			_d.Add("common2_2.title.2", TextManager.GetText("Zorro 포스터"));
			_d.Add("common2_2.title.3", TextManager.GetText("으아 밤 샜어여ㅠㅠ"));
			_d.Add("common2_2.title.4", TextManager.GetText("RFA 멤버들의 연애"));
			_d.Add("common2_2.title.5", TextManager.GetText("점심 식사"));
			_d.Add("common2_2.title.6", TextManager.GetText("허니봤다칩을 박스채로?"));
			_d.Add("common2_2.title.7", TextManager.GetText("그사세"));
			_d.Add("common2_2.title.8", TextManager.GetText("말해줘요 세븐 형!"));
			_d.Add("common2_2.title.9", TextManager.GetText("특명 '허니봤다칩'"));
			_d.Add("common2_2.title.10", TextManager.GetText("파티에 대해서"));
			_d.Add("common2_2.title.11", TextManager.GetText("나와 비슷한 사람"));

			// common2_3 runs from 1 to 11.
			_d.Add("common2_3.title.1", TextManager.GetText("허니봤다칩 몸에 안좋아요~"));
			_d.Add("common2_3.title.2", TextManager.GetText("진정한 고수"));
			_d.Add("common2_3.title.3", TextManager.GetText("열애설 기사"));
			_d.Add("common2_3.title.4", TextManager.GetText("몰랐던 사실들"));
			_d.Add("common2_3.title.5", TextManager.GetText("멤버들의 종교"));
			_d.Add("common2_3.title.6", TextManager.GetText("젠의 상상"));
			_d.Add("common2_3.title.7", TextManager.GetText("해커는 위험한 존재라냥"));
			_d.Add("common2_3.title.8", TextManager.GetText("유성의 인생목표"));
			_d.Add("common2_3.title.9", TextManager.GetText("포도 농장에 다녀왔어"));
			_d.Add("common2_3.title.10", TextManager.GetText("고양이 사업 구상"));
			_d.Add("common2_3.title.11", TextManager.GetText("파티 날짜를 정했어"));

			// common2_4_b has a single chat-side title, number 1.
			_d.Add("common2_4_b.title.1", TextManager.GetText("다가온 위험"));

			

			
			// 'storyroom.zen2_1' defines 1, 2, 3, 4, 6 and 8.
			_d.Add("storyroom.zen2_1.title.1", TextManager.GetText("unknown!?!"));
			_d.Add("storyroom.zen2_1.title.2", TextManager.GetText("뒷맛이 좋지 않아"));
			_d.Add("storyroom.zen2_1.title.3", TextManager.GetText("주민 오빠, 각오해요!"));
			_d.Add("storyroom.zen2_1.title.4", TextManager.GetText("복수할 거예요!"));
			_d.Add("storyroom.zen2_1.title.6", TextManager.GetText("젠 씨의 팬이에요"));
			_d.Add("storyroom.zen2_1.title.8", TextManager.GetText("TV 특종"));

			
			// 'storyroom.zen2_2' defines 2, 3, 5, 10 and 11.
			_d.Add("storyroom.zen2_2.title.2", TextManager.GetText("시련"));
			_d.Add("storyroom.zen2_2.title.3", TextManager.GetText("그의 부탁"));
			_d.Add("storyroom.zen2_2.title.5", TextManager.GetText("젠의 비밀장소에서"));
			_d.Add("storyroom.zen2_2.title.10", TextManager.GetText("젠의 용기"));
			_d.Add("storyroom.zen2_2.title.11", TextManager.GetText("낙원은 바로 여기"));

			
			// 'storyroom.zen_b2' defines 5, 6 and 7.
			_d.Add("storyroom.zen_b2.title.5", TextManager.GetText("주민이 도와줄 수 있는 것"));
			_d.Add("storyroom.zen_b2.title.6", TextManager.GetText("인기배우 젠 해명 토크쇼"));
			_d.Add("storyroom.zen_b2.title.7", TextManager.GetText("무대에 설 수 없는 배우"));

			
			// 'storyroom.zen2_3' defines 1 and 5 to 11.
			_d.Add("storyroom.zen2_3.title.1", TextManager.GetText("우리의 낙원으로"));
			_d.Add("storyroom.zen2_3.title.5", TextManager.GetText("네게 중요한 임무를 맡길게"));
			_d.Add("storyroom.zen2_3.title.6", TextManager.GetText("또 한 명의 방문객"));
			_d.Add("storyroom.zen2_3.title.7", TextManager.GetText("널 데리러 왔어"));
			_d.Add("storyroom.zen2_3.title.8", TextManager.GetText("곁에 있을게"));
			_d.Add("storyroom.zen2_3.title.9", TextManager.GetText("마지막 방문객"));
			_d.Add("storyroom.zen2_3.title.10", TextManager.GetText("네게 전하고 싶은 맘"));
			_d.Add("storyroom.zen2_3.title.11", TextManager.GetText("각오"));

			
			// 'storyroom.zen_b3' has title 7 only.
			_d.Add("storyroom.zen_b3.title.7", TextManager.GetText("은빛 머리 왕자님 이야기"));

			
			// 'storyroom.zen_b3_rp' has title 7 only.
			_d.Add("storyroom.zen_b3_rp.title.7", TextManager.GetText("낙원으로 가자"));

			
			// 'storyroom.common2_4_b' numbers from 0, not 1. Title 0 and title 1 are its only
			// entries, so a loop that starts at 1 reaches just one of them.
			_d.Add("storyroom.common2_4_b.title.0", TextManager.GetText("도청당하고 있어"));
			_d.Add("storyroom.common2_4_b.title.1", TextManager.GetText("종료"));

			
			// jumin1_1 runs from 1 to 11.
			_d.Add("jumin1_1.title.1", TextManager.GetText("며칠 만에 또 이런 일이 생기다니"));
			_d.Add("jumin1_1.title.2", TextManager.GetText("해커의 의도"));
			_d.Add("jumin1_1.title.3", TextManager.GetText("역시 그건 나쁜 징조였어요!"));
			_d.Add("jumin1_1.title.4", TextManager.GetText("해커의 수법"));
			_d.Add("jumin1_1.title.5", TextManager.GetText("젠의 비극"));
			// The two circle symbols in this title are literal characters, not a placeholder. Only
			// braces form format items in composite formatting.
			_d.Add("jumin1_1.title.6", TextManager.GetText("○○는 유성도 수업 듣게 한다"));
			_d.Add("jumin1_1.title.7", TextManager.GetText("치킨의 의미는 나도 알아 "));
			_d.Add("jumin1_1.title.8", TextManager.GetText("여자를 봤다구요?"));
			_d.Add("jumin1_1.title.9", TextManager.GetText("유성이 생각하는 결혼이란"));
			_d.Add("jumin1_1.title.10", TextManager.GetText("정략결혼"));
			_d.Add("jumin1_1.title.11", TextManager.GetText("나의 꿈 고양이 웨딩이..."));
			
			// jumin1_2 runs from 1 to 11. Title 8 is wrapped in single quotes as part of its text.
			_d.Add("jumin1_2.title.1", TextManager.GetText("정략결혼 반대!"));
			_d.Add("jumin1_2.title.2", TextManager.GetText("이혼준비설의 정보제공자"));
			_d.Add("jumin1_2.title.3", TextManager.GetText("나 혼자 여유로운 아침이네"));
			_d.Add("jumin1_2.title.4", TextManager.GetText("형네 회사 괜찮을까요?"));
			_d.Add("jumin1_2.title.5", TextManager.GetText("고양이 사업 중지"));
			_d.Add("jumin1_2.title.6", TextManager.GetText("오 마이 쪽지시험!"));
			_d.Add("jumin1_2.title.7", TextManager.GetText("연속되는 충격"));
			_d.Add("jumin1_2.title.8", TextManager.GetText("'아버지'"));
			_d.Add("jumin1_2.title.9", TextManager.GetText("소년의 일기장 "));
			_d.Add("jumin1_2.title.10", TextManager.GetText("무서운 행동력"));
			_d.Add("jumin1_2.title.11", TextManager.GetText("속셈이 도대체 뭘까요?"));
			
			// jumin1_3 runs from 1 to 11.
			_d.Add("jumin1_3.title.1", TextManager.GetText("모든 게 평소와 같아"));
			_d.Add("jumin1_3.title.2", TextManager.GetText("꿈에서 본 여자"));
			_d.Add("jumin1_3.title.3", TextManager.GetText("말도 안 되는 꿈"));
			_d.Add("jumin1_3.title.4", TextManager.GetText("충격의 도가니"));
			_d.Add("jumin1_3.title.5", TextManager.GetText("주민의 돌발행동"));
			_d.Add("jumin1_3.title.6", TextManager.GetText("왜 형이 저러는 걸까요?"));
			// Title 7 of jumin1_3 has a {0} item and a trailing space. Both stay in the stored
			// value until it is formatted.
			_d.Add("jumin1_3.title.7", TextManager.GetText("{0} 씨께 부탁드립니다. "));//{0} = x
			_d.Add("jumin1_3.title.8", TextManager.GetText("빅 뉴스..ㅠㅠ"));
			_d.Add("jumin1_3.title.9", TextManager.GetText("이리 치이고 저리 치이고"));
			_d.Add("jumin1_3.title.10", TextManager.GetText("이 밤에 단 둘이?!"));
			_d.Add("jumin1_3.title.11", TextManager.GetText("똑똑똑"));

			// jumin_b defines title 3 only, an earlier branch number than the other routes use.
			_d.Add("jumin_b.title.3", TextManager.GetText("미팅에 초대해"));

			
			// jumin_b_rp also defines title 3 only.
			_d.Add("jumin_b_rp.title.3", TextManager.GetText("불안한 마음"));

			
			// jumin2_1 runs from 1 to 11.
			_d.Add("jumin2_1.title.1", TextManager.GetText("게이머의 천국"));
			_d.Add("jumin2_1.title.2", TextManager.GetText("사라가 숨겼던 것"));
			_d.Add("jumin2_1.title.3", TextManager.GetText("제발 출근 해주세요"));
			_d.Add("jumin2_1.title.4", TextManager.GetText("날벼락"));
			_d.Add("jumin2_1.title.5", TextManager.GetText("대대적인 수색 작전"));
			_d.Add("jumin2_1.title.6", TextManager.GetText("엘리자베스가 돌아오길"));
			_d.Add("jumin2_1.title.7", TextManager.GetText("엘리자베스를 잃고 깨달은 것"));
			_d.Add("jumin2_1.title.8", TextManager.GetText("주민의 변화"));
			_d.Add("jumin2_1.title.9", TextManager.GetText("상식적인 데이트"));
			_d.Add("jumin2_1.title.10", TextManager.GetText("집에 못 가는 사람들"));
			_d.Add("jumin2_1.title.11", TextManager.GetText("내 눈으로 확인해야겠어요"));

			
			
			// 'storyroom.jumin1_1' defines 3, 4, 7 and 9.
			_d.Add("storyroom.jumin1_1.title.3", TextManager.GetText("사라예요~"));
			_d.Add("storyroom.jumin1_1.title.4", TextManager.GetText("주민의 저녁 스케줄"));
			_d.Add("storyroom.jumin1_1.title.7", TextManager.GetText("이상한 날이야"));
			_d.Add("storyroom.jumin1_1.title.9", TextManager.GetText("불쾌한 저녁 식사"));

			
			// 'storyroom.jumin1_2' defines 3, 5, 6 and 9.
			_d.Add("storyroom.jumin1_2.title.3", TextManager.GetText("악몽"));
			_d.Add("storyroom.jumin1_2.title.5", TextManager.GetText("사라가 너무 걱정되어요"));
			_d.Add("storyroom.jumin1_2.title.6", TextManager.GetText("불청객"));
			_d.Add("storyroom.jumin1_2.title.9", TextManager.GetText("무서운 스승과 제자"));

			
			// 'storyroom.jumin1_3' defines 1, 3, 4, 6, 8, 10 and 11.
			_d.Add("storyroom.jumin1_3.title.1", TextManager.GetText("여긴 어디지?"));
			_d.Add("storyroom.jumin1_3.title.3", TextManager.GetText("모든 일정을 취소하겠습니다."));
			_d.Add("storyroom.jumin1_3.title.4", TextManager.GetText("엘리자베스 3세"));
			_d.Add("storyroom.jumin1_3.title.6", TextManager.GetText("주민의 '실타래'"));
			_d.Add("storyroom.jumin1_3.title.8", TextManager.GetText("첫 만남"));
			_d.Add("storyroom.jumin1_3.title.10", TextManager.GetText("침대에서"));
			_d.Add("storyroom.jumin1_3.title.11", TextManager.GetText("유성 in 세븐이네"));

			
			// 'storyroom.jumin_b' has title 3 only.
			_d.Add("storyroom.jumin_b.title.3", TextManager.GetText("끼있는 여자"));

			
			// 'storyroom.jumin_b_rp' has title 3 only.
			_d.Add("storyroom.jumin_b_rp.title.3", TextManager.GetText("고양이에 대한 집착"));

			
			// 'storyroom.jumin2_1' defines 2, 3, 5, 8, 10 and 11.
			_d.Add("storyroom.jumin2_1.title.2", TextManager.GetText("넌 친구가 필요해"));
			_d.Add("storyroom.jumin2_1.title.3", TextManager.GetText("돌이킬 수 없는 결과"));
			_d.Add("storyroom.jumin2_1.title.5", TextManager.GetText("엘리자베스를 찾았어요!"));
			_d.Add("storyroom.jumin2_1.title.8", TextManager.GetText("나와 함께 있어줘"));
			_d.Add("storyroom.jumin2_1.title.10", TextManager.GetText("드디어 출발!"));
			_d.Add("storyroom.jumin2_1.title.11", TextManager.GetText("저녁식사"));

			
			// 'storyroom.jumin_b2' has title 8 only.
			_d.Add("storyroom.jumin_b2.title.8", TextManager.GetText("속박"));

			
			// jumin2_2 runs from 1 to 11.
			_d.Add("jumin2_2.title.1", TextManager.GetText("여기가 어디예요ㅠㅠ"));
			_d.Add("jumin2_2.title.2", TextManager.GetText("털뭉치 광고"));
			_d.Add("jumin2_2.title.3", TextManager.GetText("만일의 사태를 위해! "));
			_d.Add("jumin2_2.title.4", TextManager.GetText("제희의 정보"));
			_d.Add("jumin2_2.title.5", TextManager.GetText("산 속의 성"));
			// This title has the same text as 'storyroom.jumin2_1.title.5'. The two keys are
			// independent.
			_d.Add("jumin2_2.title.6", TextManager.GetText("엘리자베스를 찾았어요!"));
			_d.Add("jumin2_2.title.7", TextManager.GetText("제가 잘 못 봤나요?"));
			_d.Add("jumin2_2.title.8", TextManager.GetText("그곳에서 본 것"));
			_d.Add("jumin2_2.title.9", TextManager.GetText("지친 세븐"));
			_d.Add("jumin2_2.title.10", TextManager.GetText("아직 문제는 남았지만..."));
			_d.Add("jumin2_2.title.11", TextManager.GetText("엘리자베스에게 시달리는 유성"));
			
			
			// jumin2_3 runs from 1 to 11.
			_d.Add("jumin2_3.title.1", TextManager.GetText("엘리자베스 3세를 다시 만나면..."));
			_d.Add("jumin2_3.title.2", TextManager.GetText("통제불능 엘리자베스 3세"));
			_d.Add("jumin2_3.title.3", TextManager.GetText("불안정한 세븐"));
			_d.Add("jumin2_3.title.4", TextManager.GetText("아직 풀리지 않은 궁금증"));
			_d.Add("jumin2_3.title.5", TextManager.GetText("귀가 VS 보호"));
			_d.Add("jumin2_3.title.6", TextManager.GetText("머릿속 에러"));
			_d.Add("jumin2_3.title.7", TextManager.GetText("결혼을 하는 이유"));
			_d.Add("jumin2_3.title.8", TextManager.GetText("V 형이 왔다 갔어요!"));
			_d.Add("jumin2_3.title.9", TextManager.GetText("왜 나한테는..."));
			_d.Add("jumin2_3.title.10", TextManager.GetText("모든 것이 제자리로"));
			_d.Add("jumin2_3.title.11", TextManager.GetText("그대가 가고 나서"));

			
			// 'storyroom.jumin2_2' defines 2, 3, 5, 6 and 10.
			_d.Add("storyroom.jumin2_2.title.2", TextManager.GetText("진짜 나"));
			_d.Add("storyroom.jumin2_2.title.3", TextManager.GetText("V 형 나 세븐인데..."));
			_d.Add("storyroom.jumin2_2.title.5", TextManager.GetText("수상한 남자"));
			_d.Add("storyroom.jumin2_2.title.6", TextManager.GetText("한 회장과의 미팅"));
			_d.Add("storyroom.jumin2_2.title.10", TextManager.GetText("내 앞에 나타나 줘서 고마워"));

			// 'storyroom.jumin2_3' defines 1, 3, 5, 6, 7, 9 and 11.
			_d.Add("storyroom.jumin2_3.title.1", TextManager.GetText("리카의 꿈"));
			_d.Add("storyroom.jumin2_3.title.3", TextManager.GetText("그대가 내 곁에 있었기에"));
			_d.Add("storyroom.jumin2_3.title.5", TextManager.GetText("V가 숨기는 비밀"));
			_d.Add("storyroom.jumin2_3.title.6", TextManager.GetText("두 분을 파티에 초대하죠"));
			_d.Add("storyroom.jumin2_3.title.7", TextManager.GetText("초인종이 울리고"));
			_d.Add("storyroom.jumin2_3.title.9", TextManager.GetText("죄책감의 정체"));
			_d.Add("storyroom.jumin2_3.title.11", TextManager.GetText("당신이 미워"));

			
			// 'storyroom.jumin_b3' has title 9 only.
			_d.Add("storyroom.jumin_b3.title.9", TextManager.GetText("귀가"));

			
			// 'storyroom.jumin_b3_rp' has title 9 only.
			_d.Add("storyroom.jumin_b3_rp.title.9", TextManager.GetText("영원한 귀가"));

			
			// jumin2_4 has title 1 only.
			_d.Add("jumin2_4.title.1", TextManager.GetText("모든 것을 마무리하는 장소"));
			
			// Story keys for this route use 'seven', while the store and ending keys use '707'.
			// Each key family has to be looked up with its own spelling. seven1_1 runs from 1 to
			// 11.
			_d.Add("seven1_1.title.1", TextManager.GetText("이상한 알림 뭐예요?"));
			_d.Add("seven1_1.title.2", TextManager.GetText("버그 발생"));
			_d.Add("seven1_1.title.3", TextManager.GetText("두 사람의 공통점"));
			// The dot in this title is plain text. Only braces are special in composite
			// formatting, so the number is shown as written.
			_d.Add("seven1_1.title.4", TextManager.GetText("2.35초"));
			_d.Add("seven1_1.title.5", TextManager.GetText("검은 양복 사나이들"));
			_d.Add("seven1_1.title.6", TextManager.GetText("관심 돌리기"));
			_d.Add("seven1_1.title.7", TextManager.GetText("한주민 들어오기만 해봐"));
			_d.Add("seven1_1.title.8", TextManager.GetText("계속 신경쓰여"));
			_d.Add("seven1_1.title.9", TextManager.GetText("세븐이의 속마음"));
			_d.Add("seven1_1.title.10", TextManager.GetText("버스기사 김유성"));
			_d.Add("seven1_1.title.11", TextManager.GetText("머리가 고장났나봐여..."));

			
			// seven1_2 runs from 1 to 11.
			_d.Add("seven1_2.title.1", TextManager.GetText("버그에 이어 수상한 메일이..."));
			_d.Add("seven1_2.title.2", TextManager.GetText("나도 받았는데?!"));
			_d.Add("seven1_2.title.3", TextManager.GetText("회복했어요!"));
			_d.Add("seven1_2.title.4", TextManager.GetText("주목받는 삶도 나쁘지 않은데요?"));
			_d.Add("seven1_2.title.5", TextManager.GetText("자유를 즐기는 제희"));
			// The exclamation marks and repeated letters in this title are literal text and need
			// no escaping.
			_d.Add("seven1_2.title.6", TextManager.GetText("주!!민!!이!!형!!ㅠㅠㅠㅠㅠㅠ"));
			_d.Add("seven1_2.title.7", TextManager.GetText("메일을 보낸 사람"));
			_d.Add("seven1_2.title.8", TextManager.GetText("예상하지 못한 사실"));
			_d.Add("seven1_2.title.9", TextManager.GetText("가족 상봉"));
			_d.Add("seven1_2.title.10", TextManager.GetText("다 유성이를 위해서 그랬던 거야"));
			_d.Add("seven1_2.title.11", TextManager.GetText("사실 난..."));

			
			// seven1_3 runs from 1 to 11. Title 6 keeps a trailing space.
			_d.Add("seven1_3.title.1", TextManager.GetText("세븐이 형이 우울해하다니.."));
			_d.Add("seven1_3.title.2", TextManager.GetText("트립터 봇"));
			_d.Add("seven1_3.title.3", TextManager.GetText("어게인 새벽감성"));
			_d.Add("seven1_3.title.4", TextManager.GetText("이동 중이에요!"));
			_d.Add("seven1_3.title.5", TextManager.GetText("새로운 사업 아이디어"));
			_d.Add("seven1_3.title.6", TextManager.GetText("절대로 움직이지 말아요! "));
			_d.Add("seven1_3.title.7", TextManager.GetText("이게 무슨 일이죠?"));
			_d.Add("seven1_3.title.8", TextManager.GetText("특수보안시스템이 뭘까요"));
			_d.Add("seven1_3.title.9", TextManager.GetText("주민과 유성의 추측"));
			_d.Add("seven1_3.title.10", TextManager.GetText("일시적으로 복구했어"));
			_d.Add("seven1_3.title.11", TextManager.GetText("유일한 희망"));

			
			// seven_b defines title 10 only.
			_d.Add("seven_b.title.10", TextManager.GetText("둘 다 연락이 없어"));

			
			
			// seven2_1 runs from 1 to 11.
			_d.Add("seven2_1.title.1", TextManager.GetText("V는 지금 뭐하는 거야"));
			_d.Add("seven2_1.title.2", TextManager.GetText("주민의 제안"));
			_d.Add("seven2_1.title.3", TextManager.GetText("어머니와 즐거운 시간"));
			_d.Add("seven2_1.title.4", TextManager.GetText("특수보안시스템의 정체"));
			_d.Add("seven2_1.title.5", TextManager.GetText("리카 누나가 그럴 리가..."));
			_d.Add("seven2_1.title.6", TextManager.GetText("극과 극의 반응"));
			_d.Add("seven2_1.title.7", TextManager.GetText("내가 할 수 있는 일"));
			_d.Add("seven2_1.title.8", TextManager.GetText("세븐이가 안고 있었던 비밀"));
			_d.Add("seven2_1.title.9", TextManager.GetText("가장 효율성 낮은 일"));
			_d.Add("seven2_1.title.10", TextManager.GetText("엄마의 흔적"));
			_d.Add("seven2_1.title.11", TextManager.GetText("할 말이 겨우 그거야?"));

			
			// seven2_2 runs from 1 to 11.
			_d.Add("seven2_2.title.1", TextManager.GetText("흔들리는 신뢰"));
			_d.Add("seven2_2.title.2", TextManager.GetText("모든 걸 고백할게"));
			_d.Add("seven2_2.title.3", TextManager.GetText("세븐이 동생이라고?;;"));
			_d.Add("seven2_2.title.4", TextManager.GetText("너하고는 상관 없는 일이야"));
			_d.Add("seven2_2.title.5", TextManager.GetText("진심이 아니길"));
			_d.Add("seven2_2.title.6", TextManager.GetText("냉정하게 생각하도록"));
			_d.Add("seven2_2.title.7", TextManager.GetText("제희의 위로"));
			_d.Add("seven2_2.title.8", TextManager.GetText("미안해 유성아"));
			_d.Add("seven2_2.title.9", TextManager.GetText("화해해서 다행이다"));
			_d.Add("seven2_2.title.10", TextManager.GetText("민트아이와 리카"));
			_d.Add("seven2_2.title.11", TextManager.GetText("쉽게 잠들 수 없는 밤"));

			// seven_b2 defines title 5 only.
			_d.Add("seven_b2.title.5", TextManager.GetText("우릴 떠나지마"));
			
			
			
			// 'storyroom.seven1_1' has title 11 only.
			_d.Add("storyroom.seven1_1.title.11", TextManager.GetText("경고"));

			
			// 'storyroom.seven1_2' defines 3, 7 and 10. Title 3's literal ends with a space.
			_d.Add("storyroom.seven1_2.title.3", TextManager.GetText("아니, 사실 불안해. "));
			_d.Add("storyroom.seven1_2.title.7", TextManager.GetText("오늘 안에 꼭 끝내야 해"));
			_d.Add("storyroom.seven1_2.title.10", TextManager.GetText("최후통첩"));

			
			// 'storyroom.seven1_3' defines 4, 5, 7, 8 and 9.
			_d.Add("storyroom.seven1_3.title.4", TextManager.GetText("불길한 징조"));
			_d.Add("storyroom.seven1_3.title.5", TextManager.GetText("이상 발견"));
			_d.Add("storyroom.seven1_3.title.7", TextManager.GetText("잘 있게 친구여!"));
			_d.Add("storyroom.seven1_3.title.8", TextManager.GetText("저는 배신하지 않아요"));
			_d.Add("storyroom.seven1_3.title.9", TextManager.GetText("오랜만이네?"));

			
			// 'storyroom.seven_b' defines titles 9 and 10.
			_d.Add("storyroom.seven_b.title.9", TextManager.GetText("내가 다시 돌려받을게"));
			_d.Add("storyroom.seven_b.title.10", TextManager.GetText("자 웃어봐"));

			
			// 'storyroom.seven_b_rp' has title 9 only.
			_d.Add("storyroom.seven_b_rp.title.9", TextManager.GetText("모두 잊고 파티로..."));

			
			// 'storyroom.seven2_1' defines 3, 4, 5, 6, 8, 10 and 11.
			_d.Add("storyroom.seven2_1.title.3", TextManager.GetText("여기서 같이 나가자"));
			_d.Add("storyroom.seven2_1.title.4", TextManager.GetText("나에 대해 신경 쓰지 말아요"));
			_d.Add("storyroom.seven2_1.title.5", TextManager.GetText("마지막은 제 손으로"));
			_d.Add("storyroom.seven2_1.title.6", TextManager.GetText("정의구현에 필요한 것"));
			_d.Add("storyroom.seven2_1.title.8", TextManager.GetText("호기심은 고양이를 죽인다"));
			_d.Add("storyroom.seven2_1.title.10", TextManager.GetText("기다림의 끝"));
			_d.Add("storyroom.seven2_1.title.11", TextManager.GetText("당신의 감정은 내게... "));

			
			// 'storyroom.seven2_2' defines 4, 7, 9 and 11.
			_d.Add("storyroom.seven2_2.title.4", TextManager.GetText("왜 이런 나를..."));
			_d.Add("storyroom.seven2_2.title.7", TextManager.GetText("세란이"));
			_d.Add("storyroom.seven2_2.title.9", TextManager.GetText("서랍 속 비밀"));
			_d.Add("storyroom.seven2_2.title.11", TextManager.GetText("너흰 내 자식이야"));

			
			
			// 'storyroom.seven_b2' defines titles 4 and 5.
			_d.Add("storyroom.seven_b2.title.4", TextManager.GetText("그만해도 돼요"));
			_d.Add("storyroom.seven_b2.title.5", TextManager.GetText("새로운 삶"));

			
			// seven2_3 runs from 1 to 11.
			_d.Add("seven2_3.title.1", TextManager.GetText("지금까지 믿었던 모든 것이..."));
			_d.Add("seven2_3.title.2", TextManager.GetText("이용 당한 사람들"));
			_d.Add("seven2_3.title.3", TextManager.GetText("두 사람의 빈 자리"));
			_d.Add("seven2_3.title.4", TextManager.GetText("충격에서 헤어나올 수 없어요"));
			_d.Add("seven2_3.title.5", TextManager.GetText("기억해줘요"));
			_d.Add("seven2_3.title.6", TextManager.GetText("침착해"));
			_d.Add("seven2_3.title.7", TextManager.GetText("빠져나가고 있어"));
			_d.Add("seven2_3.title.8", TextManager.GetText("파티 준비는 문제가 없어"));
			_d.Add("seven2_3.title.9", TextManager.GetText("작별인사"));
			_d.Add("seven2_3.title.10", TextManager.GetText("실망"));
			_d.Add("seven2_3.title.11", TextManager.GetText("우리의 계획"));

			
			// seven2_4 has title 1 only.
			_d.Add("seven2_4.title.1", TextManager.GetText("돌아올 장소를 만들자"));

			
			
			// 'storyroom.seven2_3' defines 2, 4, 5, 6, 8 and 11.
			_d.Add("storyroom.seven2_3.title.2", TextManager.GetText("받아주세요"));
			_d.Add("storyroom.seven2_3.title.4", TextManager.GetText("잠입 계획"));
			_d.Add("storyroom.seven2_3.title.5", TextManager.GetText("다시 만난 세란"));
			_d.Add("storyroom.seven2_3.title.6", TextManager.GetText("착각"));
			_d.Add("storyroom.seven2_3.title.8", TextManager.GetText("거짓말쟁이"));
			// The single quotes around title 11 are literal characters in the value.
			_d.Add("storyroom.seven2_3.title.11", TextManager.GetText("'루시엘'"));

			
			// 'storyroom.seven_b3' has title 5 only.
			_d.Add("storyroom.seven_b3.title.5", TextManager.GetText("쌍둥이"));

			
			// 'storyroom.seven_b3_rp' has title 5 only.
			_d.Add("storyroom.seven_b3_rp.title.5", TextManager.GetText("먼저가서 기다려줘."));

			
			//mail
			_d.Add("emailbox.from", TextManager.GetText("From : {0}"));
			// 'emailbox.from' on the line above and 'emailbox.new' take a sender in {0}, while
			// 'emailbox.have_new' and 'emailbox.available_new' take a count. Formatted with 3,
			// 'have_new' shows 3 and a space before the unit word, and 'available_new' puts the
			// unit directly after the digit.
			_d.Add("emailbox.reply", TextManager.GetText("Reply"));
			// '@{0}' puts the formatted sender directly after an at sign, so the argument should
			// not already start with one.
			_d.Add("emailbox.new", TextManager.GetText("@{0} 으로 부터 새로운 메일을 받았습니다."));
			_d.Add("emailbox.have_new", TextManager.GetText("{0} 개의 새로운 메일이 있습니다!"));
			_d.Add("emailbox.available_new", TextManager.GetText("{0}개의 새로운 메일을 확인 할 수 있습니다!"));
			
			//textmessage
			_d.Add("textmessage.go_to_message", TextManager.GetText("문자함으로 이동"));
			//phone
			
			_d.Add("phonecall.hanging_up", TextManager.GetText("대화 도중에 전화를 끊으면 데이터가 저장되지 않으며 소모된 모래시계는 환불되지 않습니다. 전화를 끊으시겠습니까?"));
			// Phone entries include a ringing notice, two list labels and two bracketed captions.
			// None of them has a placeholder.
			_d.Add("phonecall.incoming_call", TextManager.GetText("전화가 오고 있습니다!"));
			_d.Add("phonecall.contact", TextManager.GetText("연락처"));
			_d.Add("phonecall.call_history", TextManager.GetText("통화목록"));
			// The two parenthesised captions tell apart an answered incoming call from a returned
			// missed call. The parentheses are part of each value.
			_d.Add("phonecall.answer_incoming_call", TextManager.GetText("(바로 전화를 받은 경우)"));
			_d.Add("phonecall.calling_back_missed_call", TextManager.GetText("(부재중 전화를 받고 다시 걸 때)"));

			//SaveStateList
			_d.Add("savestatelist.save_slot", TextManager.GetText("저장 하시려면 빈 슬롯을 탭 해주세요."));
			// The load prompt needs two arguments: the save time for {0} and the load time for
			// {1}. Passed to string.Format with only one argument, it would throw FormatException
			// because index 1 has no value. The \n escapes put each time on its own line.
			_d.Add("savestatelist.load_slot", TextManager.GetText("저장시간과 로드 시간의 차이가 다음과 같이 발생합니다. 시간 간격에 따라 부재 대화나 부재중 전화가 와 있을 수도 있습니다. 계속합니까?\n저장시간 : {0}\n로드시간 : {1}"));
			// 'savestatelist.save_delete' reports that a save could not be deleted. It has no slot
			// placeholder.
			_d.Add("savestatelist.save_delete", TextManager.GetText("세이브 데이터를 삭제할 수 없습니다."));

            //Popup
            _d.Add("popup.new_mail", TextManager.GetText("{0} 개의 새로운 메일 도착!"));
            // The popup counts all take a number in {0}. Formatted with 2, each reads 2, a space,
            // then the counted item.
            _d.Add("popup.new_text_message", TextManager.GetText("{0} 개의 문자 메시지 도착!"));
            _d.Add("popup.new_missed_call", TextManager.GetText("{0} 개의 부재중 전화 도착!"));

            //PhotoAlbum
            _d.Add("photoalbum.type." + Mystic.Config.Constants.PHOTO_ALBUM.TYPE.JUMIN, TextManager.GetText("한주민"));
			// Photo-album tab keys are built at run time by appending a Constants.PHOTO_ALBUM.TYPE
			// value to 'photoalbum.type.'. The constants' values decide the final keys, so two
			// constants with equal text would give the same key and make Add throw. Appending a
			// null constant yields just the prefix, not a null key. The fully qualified name and
			// the imported Mystic.Config namespace refer to the same constant.
			_d.Add("photoalbum.type." + Mystic.Config.Constants.PHOTO_ALBUM.TYPE.ZEN, TextManager.GetText("ZEN"));
			_d.Add("photoalbum.type." + Mystic.Config.Constants.PHOTO_ALBUM.TYPE.SEVEN, TextManager.GetText("707"));
			_d.Add("photoalbum.type." + Mystic.Config.Constants.PHOTO_ALBUM.TYPE.YOOSUNG, TextManager.GetText("유성★"));
			_d.Add("photoalbum.type." + Mystic.Config.Constants.PHOTO_ALBUM.TYPE.JAEHEE, TextManager.GetText("강제희"));
			_d.Add("photoalbum.type." + Mystic.Config.Constants.PHOTO_ALBUM.TYPE.V, TextManager.GetText("V"));
			// The COMMON tab maps to an English word. It is stored through GetText like every
			// other value.
			_d.Add("photoalbum.type." + Mystic.Config.Constants.PHOTO_ALBUM.TYPE.COMMON, TextManager.GetText("Common"));

            // The call-cost prompt ends with a trailing space inside the literal and states no
            // price, so no hourglass count is inserted.
            _d.Add("phone.make_call_cost", TextManager.GetText("모래시계를 사용하여 전화를 걸까요? 인터넷 문제나 고객의 의도로 통화가 중단될 경우, 모래시계는 환불되지 않습니다. "));
            
			// After-ending tabs are keyed the same way as the photo-album tabs, with
			// AFTER_ENDING.TYPE constants in place of PHOTO_ALBUM ones. They have five route
			// entries plus SECRET1 and SECRET2, and any two constants with equal text would
			// collide on Add.
			_d.Add("after_ending.type." + Mystic.Config.Constants.AFTER_ENDING.TYPE.JUMIN, TextManager.GetText("한주민"));
			_d.Add("after_ending.type." + Mystic.Config.Constants.AFTER_ENDING.TYPE.ZEN, TextManager.GetText("ZEN"));
			_d.Add("after_ending.type." + Mystic.Config.Constants.AFTER_ENDING.TYPE.SEVEN, TextManager.GetText("707"));
			_d.Add("after_ending.type." + Mystic.Config.Constants.AFTER_ENDING.TYPE.YOOSUNG, TextManager.GetText("유성★"));
			_d.Add("after_ending.type." + Mystic.Config.Constants.AFTER_ENDING.TYPE.JAEHEE, TextManager.GetText("강제희"));
			_d.Add("after_ending.type." + Mystic.Config.Constants.AFTER_ENDING.TYPE.SECRET1, TextManager.GetText("시크릿01"));
			_d.Add("after_ending.type." + Mystic.Config.Constants.AFTER_ENDING.TYPE.SECRET2, TextManager.GetText("시크릿02"));

			// The two unlock prompts differ only in what they unlock. Both cost hourglasses, and
			// neither states how many.
			_d.Add("after_ending.unlock_after_ending", TextManager.GetText("모래시계를 사용하여 에프터 엔딩을 해금합니까?"));
			_d.Add("after_ending.unlock_secret_episode", TextManager.GetText("모래시계를 사용하여 에피소드를 해금합니까?"));
			
			//Loading warnings
			_d.Add("loading.load_data", TextManager.GetText("불러오는 중..."));
			// Loading notices fall into load and save groups, each ending with three dots. They
			// are fixed strings with no progress value.
			_d.Add("loading.load_save_data", TextManager.GetText("세이브데이터 불러오는 중..."));
			_d.Add("loading.load_guest_list", TextManager.GetText("게스트 리스트 불러오는 중..."));
			_d.Add("loading.load_photo_data", TextManager.GetText("포토 데이터 불러오는 중..."));
			_d.Add("loading.load_user_data", TextManager.GetText("유저 데이터 불러오는 중..."));
			_d.Add("loading.load_chat_data", TextManager.GetText("채팅 데이터 불러오는 중..."));
			_d.Add("loading.load_call_list", TextManager.GetText("전화 리스트 불러오는 중..."));
			_d.Add("loading.save_data", TextManager.GetText("저장 중..."));
			_d.Add("loading.save_email_data", TextManager.GetText("이메일 저장 중..."));
			// 'loading.save_passward_data' is spelled as shown and must be looked up with that
			// exact spelling.
			_d.Add("loading.save_passward_data", TextManager.GetText("패스워드 저장 중..."));
			_d.Add("loading.save_chat_data", TextManager.GetText("채팅 데이터 저장 중..."));
			_d.Add("loading.save_name_data", TextManager.GetText("이름을 서버에 저장 중..."));
			_d.Add("loading.save_timezone_data", TextManager.GetText("지역시간을 서버에 저장 중..."));
			_d.Add("loading.save_guest_data", TextManager.GetText("게스트 리스트 저장 중..."));
			_d.Add("loading.save_user_data", TextManager.GetText("유저 데이터 저장 중..."));
			_d.Add("loading.send_email", TextManager.GetText("이메일 보내는 중..."));
			// 'loading.warning' is the general caution shown during save and load, separate from
			// the per-step texts above it.
			_d.Add("loading.warning", TextManager.GetText("저장이나 불러오기 중 게임을 종료하거나 연결이 끊기지 않도록 주의해주십시오."));
			_d.Add("loading.error", TextManager.GetText("서버 오류"));
			_d.Add("loading.check_data", TextManager.GetText("새로운 데이터 체크 중..."));
			// The banned-account check text ends with an ellipsis character, not three dots. Both
			// forms are kept as written.
			_d.Add("loading.banned_accounts", TextManager.GetText("유저 계정 정지 상태 확인 중…"));
			_d.Add("loading.update_user", TextManager.GetText("유저 데이터 업데이트 중..."));
			_d.Add("loading.logout_user", TextManager.GetText("로그아웃 중..."));
			// 'loading.auto_login' is the last step text in the group. 'loading.logout_user' above
			// it is its counterpart for signing out.
			_d.Add("loading.auto_login", TextManager.GetText("자동 로그인 중..."));
            //Panel game_data
            _d.Add("loading.game_data_title", TextManager.GetText("게임 데이터 다운로드"));
            // The game-data panel has a title, two descriptions, a progress label and two buttons.
            // 'loading.game_data_prograss' is spelled as shown.
            _d.Add("loading.game_data_description_check", TextManager.GetText("업데이트 확인중..."));
            _d.Add("loading.game_data_description_download", TextManager.GetText("업데이트가 있거나 게임 데이터가 모두 다운로드 되지 않았습니다."));
            _d.Add("loading.game_data_prograss", TextManager.GetText("진행상황"));
            _d.Add("loading.game_data_check_update", TextManager.GetText("업데이트 확인"));
            // 'loading.game_data_delete_all_data' labels the delete-all button. Its confirmation
            // wording is not under this key.
            _d.Add("loading.game_data_delete_all_data", TextManager.GetText("모든 데이터 삭제"));

            //loading - Asset bundle
            _d.Add("loading.load_asset_bgm", TextManager.GetText("BGM 로드 중..."));
            // The asset-bundle steps mix Latin and Korean text in one value. Each is a fixed
            // label, one per asset kind.
            _d.Add("loading.load_asset_sfx", TextManager.GetText("SFX 로드 중..."));
            _d.Add("loading.load_asset_profile_image", TextManager.GetText("profile image 로드 중..."));
            _d.Add("loading.load_asset_background_image", TextManager.GetText("background image 로드 중..."));
            _d.Add("loading.load_asset_scenario", TextManager.GetText("scenario 로드 중..."));
            // 'loading.load_asset_voice' is the last asset-kind label. There is no generic
            // fallback label for other kinds.
            _d.Add("loading.load_asset_voice", TextManager.GetText("voice 로드 중..."));

			//Ending
			_d.Add("ending.yooungBad1", TextManager.GetText("유성★ 배드 엔딩1"));
			// Each route has seven ending keys: Bad1, Bad1rp, Bad2, Bad2rp, Bad3, Normal and Good.
			// The route prefix here is 'yooung', and lookups must use it exactly as written.
			_d.Add("ending.yooungBad1rp", TextManager.GetText("유성★ 호감도 부족 엔딩1"));
			_d.Add("ending.yooungBad2", TextManager.GetText("유성★ 배드 엔딩2"));
			_d.Add("ending.yooungBad2rp", TextManager.GetText("유성★ 호감도 부족 엔딩2"));
			_d.Add("ending.yooungBad3", TextManager.GetText("유성★ 배드 엔딩3"));
			_d.Add("ending.yooungNormal", TextManager.GetText("유성★ 노멀 엔딩"));
			_d.Add("ending.yooungGood", TextManager.GetText("유성★ 굿 엔딩"));

			// The jaehee endings follow the same seven-key pattern, with no Bad3rp.
			_d.Add("ending.jaeheeBad1", TextManager.GetText("제희 배드 엔딩1"));
			_d.Add("ending.jaeheeBad1rp", TextManager.GetText("제희 호감도 부족 엔딩1"));
			_d.Add("ending.jaeheeBad2", TextManager.GetText("제희 배드 엔딩2"));
			_d.Add("ending.jaeheeBad2rp", TextManager.GetText("제희 호감도 부족 엔딩2"));
			_d.Add("ending.jaeheeBad3", TextManager.GetText("제희 배드 엔딩3"));
			_d.Add("ending.jaeheeNormal", TextManager.GetText("제희 노멀 엔딩"));
			_d.Add("ending.jaeheeGood", TextManager.GetText("제희 굿 엔딩"));


			// The zen ending keys use lowercase 'zen', while the values show the name in capitals.
			_d.Add("ending.zenBad1", TextManager.GetText("ZEN 배드 엔딩1"));
			_d.Add("ending.zenBad1rp", TextManager.GetText("ZEN 호감도 부족 엔딩1"));
			_d.Add("ending.zenBad2", TextManager.GetText("ZEN 배드 엔딩2"));
			_d.Add("ending.zenBad2rp", TextManager.GetText("ZEN 호감도 부족 엔딩2"));
			_d.Add("ending.zenBad3", TextManager.GetText("ZEN 배드 엔딩3"));
			_d.Add("ending.zenNormal", TextManager.GetText("ZEN 노멀 엔딩"));
			_d.Add("ending.zenGood", TextManager.GetText("ZEN 굿 엔딩"));
			
			// The jumin endings give 4 × 7 = 28 keys so far across the routes.
			_d.Add("ending.juminBad1", TextManager.GetText("주민 배드 엔딩1"));
			_d.Add("ending.juminBad1rp", TextManager.GetText("주민 호감도 부족 엔딩1"));
			_d.Add("ending.juminBad2", TextManager.GetText("주민 배드 엔딩2"));
			_d.Add("ending.juminBad2rp", TextManager.GetText("주민 호감도 부족 엔딩2"));
			_d.Add("ending.juminBad3", TextManager.GetText("주민 배드 엔딩3"));
			_d.Add("ending.juminNormal", TextManager.GetText("주민 노멀 엔딩"));
			_d.Add("ending.juminGood", TextManager.GetText("주민 굿 엔딩"));

			// The 707 ending keys have digits right after the dot and are still ordinary string
			// keys. With these, five routes × seven endings = 35 ending keys in total.
			_d.Add("ending.707Bad1", TextManager.GetText("707 배드 엔딩1"));
			_d.Add("ending.707Bad1rp", TextManager.GetText("707 호감도 부족 엔딩1"));
			_d.Add("ending.707Bad2", TextManager.GetText("707 배드 엔딩2"));
			_d.Add("ending.707Bad2rp", TextManager.GetText("707 호감도 부족 엔딩2"));
			_d.Add("ending.707Bad3", TextManager.GetText("707 배드 엔딩3"));
			_d.Add("ending.707Normal", TextManager.GetText("707 노멀 엔딩"));
			_d.Add("ending.707Good", TextManager.GetText("707 굿 엔딩"));

			//SpaceShip
			_d.Add("spaceship.text_effect", TextManager.GetText("약 {0:F0}광년 {1:F0}광주 {2:F0}광시"));
			// 'spaceship.text_effect' just above takes three numbers, each formatted with F0,
			// which rounds to a whole number: formatting 3.6, 12.2 and 7.9 gives 4, 12 and 8. The
			// top and two bottom messages here are fixed captions for the spaceship screen.
			_d.Add("spaceship.touch.top_message", TextManager.GetText("RFA 멤버의 잡념이 우주선 안테나에 감지되었다..."));
			_d.Add("spaceship.touch.bottom_message_1", TextManager.GetText("우주선은 궤도를 돌면서 전진하기 때문에 항상 전진할거라는 생각은 금물!"));
			_d.Add("spaceship.touch.bottom_message_2", TextManager.GetText("우주정거장에 착륙 대기 중..."));
			// The spaceship error message has no placeholder and is used as stored.
			_d.Add("spaceship.error_message", TextManager.GetText("허니봤다칩이 비어있습니다. 님 혹시 벌써 먹어버렸음!?"));

			// Spaceship thought lines use 'spaceship.<member>_<chapter>.msg.N'. Every chapter
			// block has five member prefixes (jumin, zen, seven, yoosung, jaehee) with msg.1 and
			// msg.2 each, so a full block is 10 entries. c1_1 is the first.
			_d.Add("spaceship.jumin_c1_1.msg.1", TextManager.GetText("펜이 1cm 삐뚤어졌어"));
			_d.Add("spaceship.jumin_c1_1.msg.2", TextManager.GetText("하얀 털... 공중에 날아다닌다."));

			_d.Add("spaceship.zen_c1_1.msg.1", TextManager.GetText("어제보다 오늘 더 잘생겨지고 싶다"));
			_d.Add("spaceship.zen_c1_1.msg.2", TextManager.GetText("국산 맥주가 더 싸니까 마셔야지"));

			// The seven lines store code-like and symbol text verbatim. They contain no braces, so
			// composite formatting would leave them unchanged.
			_d.Add("spaceship.seven_c1_1.msg.1", TextManager.GetText("컨트롤 C 컨트롤 V"));
			_d.Add("spaceship.seven_c1_1.msg.2", TextManager.GetText("0xffffff && ..."));

			_d.Add("spaceship.yoosung_c1_1.msg.1", TextManager.GetText("외로워요 제게 여친은 언제 오나요"));
			_d.Add("spaceship.yoosung_c1_1.msg.2", TextManager.GetText("어제 스파게티 불조절 잘 못한 게 지금 죄책감이 느껴진다ㅠㅠ"));
			
			_d.Add("spaceship.jaehee_c1_1.msg.1", TextManager.GetText("자켓 단추가 답답한걸"));
			_d.Add("spaceship.jaehee_c1_1.msg.2", TextManager.GetText("업어치기 연습하고 싶다.이사님 상대로."));

			// Chapter c1_2 repeats the 10-entry layout of c1_1.
			_d.Add("spaceship.jumin_c1_2.msg.1", TextManager.GetText("닌자 고양이...? 흥미롭군."));
			_d.Add("spaceship.jumin_c1_2.msg.2", TextManager.GetText("오늘은 모든 게 1도씩 어긋나있는 것만 같아. 신경 쓰이는군..."));

			_d.Add("spaceship.zen_c1_2.msg.1", TextManager.GetText("으흠흠~ 엘리한테 노래 불러주고 싶다"));
			_d.Add("spaceship.zen_c1_2.msg.2", TextManager.GetText("왜 내가 조깅할 때만 사람이 많아지는 거지?;;;"));

			// The leading space in seven's first c1_2 line is part of the value.
			_d.Add("spaceship.seven_c1_2.msg.1", TextManager.GetText(" .(<-이것은 점임)"));
			_d.Add("spaceship.seven_c1_2.msg.2", TextManager.GetText("부재민국 부재시 부재동 부재아파트"));

			_d.Add("spaceship.yoosung_c1_2.msg.1", TextManager.GetText("보고싶다.... 보스몹"));
			_d.Add("spaceship.yoosung_c1_2.msg.2", TextManager.GetText("교양교수님...머리... 가발... 앞머리만..."));

			_d.Add("spaceship.jaehee_c1_2.msg.1", TextManager.GetText("이사님이 지나가시는데 뒷목이 서늘했다."));
			_d.Add("spaceship.jaehee_c1_2.msg.2", TextManager.GetText("퇴근의 정의...란 무엇인가"));

			// Chapter c1_3 again has two lines for each of the five members.
			_d.Add("spaceship.jumin_c1_3.msg.1", TextManager.GetText("직각의 아름다움을 살린 정사각형 서류철을 개발하고 싶군."));
			_d.Add("spaceship.jumin_c1_3.msg.2", TextManager.GetText("엘리자베스 3세의 젤리를 보호하기 위해서 너무 고운 모래는 쓰지 말아야겠어."));

			_d.Add("spaceship.zen_c1_3.msg.1", TextManager.GetText("셀카에 보정기능은 왜 있는거지? ㅋ 없어도 완벽한데"));
			_d.Add("spaceship.zen_c1_3.msg.2", TextManager.GetText("인간은 우주의 파편이래... 그렇다면 나는 가장 아름다운 수정별의 파편정도?ㅎ"));

			_d.Add("spaceship.seven_c1_3.msg.1", TextManager.GetText("허니봤다칩을 우주에 가져갈 수 있는 방법을 생각해보자."));
			// The repeated English phrase is one literal value and is not built in a loop.
			_d.Add("spaceship.seven_c1_3.msg.2", TextManager.GetText("Hello, world! Hello, world! Hello, world! Hello, world! Hello, world!"));

			_d.Add("spaceship.yoosung_c1_3.msg.1", TextManager.GetText("오늘은 플레이팅도 예쁘게! 꼼꼼한 남자가 되고싶다 ㅠ"));
			_d.Add("spaceship.yoosung_c1_3.msg.2", TextManager.GetText("LOLOL ㄹ...ㅗ....ㄹ....ㄹ..."));

			_d.Add("spaceship.jaehee_c1_3.msg.1", TextManager.GetText("저는 마담뚜가 아닙니다...라고 말하고 싶다"));
			_d.Add("spaceship.jaehee_c1_3.msg.2", TextManager.GetText("도복입은 젠 씨를 본다면 야간업무 스트레스가 모두 날아가겠지."));

			// Chapter c1_4 closes the first four common chapters: 4 × 10 = 40 thought lines so
			// far.
			_d.Add("spaceship.jumin_c1_4.msg.1", TextManager.GetText("바다 고양이가 보고 싶군"));
			_d.Add("spaceship.jumin_c1_4.msg.2", TextManager.GetText("어렸을 때 멜빵바지를 입은 적이 있어."));

			_d.Add("spaceship.zen_c1_4.msg.1", TextManager.GetText("오늘도 지나치게 아름다운 나"));
			_d.Add("spaceship.zen_c1_4.msg.2", TextManager.GetText("태양이 눈부실까, 내가 눈부실까?... 야, 태양. 나랑 경쟁할래?"));

			_d.Add("spaceship.seven_c1_4.msg.1", TextManager.GetText("밝게 밝게! It's nothing!"));
			_d.Add("spaceship.seven_c1_4.msg.2", TextManager.GetText("곱슬곱슬 내 머리~ 귀욥기도 하지요~"));

			_d.Add("spaceship.yoosung_c1_4.msg.1", TextManager.GetText("우유 중에 가장 맛있는 우유는 초코 우유!"));
			_d.Add("spaceship.yoosung_c1_4.msg.2", TextManager.GetText("현실세계에서도 잘 못하면 처음부터 다시 시작할 수 있으면 좋을 텐데.. 가끔 삶은 내게 너무 가혹하다..."));

			_d.Add("spaceship.jaehee_c1_4.msg.1", TextManager.GetText("발 사이즈는 240."));
			_d.Add("spaceship.jaehee_c1_4.msg.2", TextManager.GetText("할 수 있다. 이것까지만 더 하자. 힘내자."));

			// c1b_5 breaks the pattern. Only yoosung has lines here, and there are three (msg.1 to
			// msg.3), so no other member has a c1b_5 key.
			_d.Add("spaceship.yoosung_c1b_5.msg.1", TextManager.GetText("나만 아는 비밀"));
			_d.Add("spaceship.yoosung_c1b_5.msg.2", TextManager.GetText("그 때 그 일 이후로... 내게 일어난 좋은 일 단 하나. 바로 당신."));
			_d.Add("spaceship.yoosung_c1b_5.msg.3", TextManager.GetText("슬프지 않아... 그럴 수 없으니까."));

			// The second common run starts at c2_2; no c2_1 block exists in this table. It keeps
			// the 10-entry layout.
			_d.Add("spaceship.jumin_c2_2.msg.1", TextManager.GetText("명상의 시간.... 후우."));
			_d.Add("spaceship.jumin_c2_2.msg.2", TextManager.GetText("맞춤 정장은 좋지만 사이즈 재는 건 귀찮군"));

			_d.Add("spaceship.zen_c2_2.msg.1", TextManager.GetText("오늘 점심은 샐러드!"));
			_d.Add("spaceship.zen_c2_2.msg.2", TextManager.GetText("외로울 땐 학춤이 최고지."));

			_d.Add("spaceship.seven_c2_2.msg.1", TextManager.GetText("벤더우드 여사 커트 기술 향상기원"));
			_d.Add("spaceship.seven_c2_2.msg.2", TextManager.GetText("보스의 여자 틀어놓고 해킹 시작 void main..."));

			// Yoosung's c2_2 pair includes one deliberately garbled line, stored exactly as typed.
			_d.Add("spaceship.yoosung_c2_2.msg.1", TextManager.GetText("모두에게 내 실력을 보여준 기념으로 버스 태워줘야지 ㅎ"));
			_d.Add("spaceship.yoosung_c2_2.msg.2", TextManager.GetText("ㅅ;크릿 몹ㅂㅂㅂ몹ㅂ몹잡아ㅏㅏ형형허헝"));
			
			_d.Add("spaceship.jaehee_c2_2.msg.1", TextManager.GetText("할라피뇨 토핑....다시 보고 싶다..."));
			_d.Add("spaceship.jaehee_c2_2.msg.2", TextManager.GetText("진한 핸드드립 커피가 고픈 하루"));
			
			// Chapter c2_3 follows the same 10-entry layout.
			_d.Add("spaceship.jumin_c2_3.msg.1", TextManager.GetText("호랑이도 엘리자베스 3세 같을까? 호랑이를 직접 안 키워봐서 모르겠군."));
			_d.Add("spaceship.jumin_c2_3.msg.2", TextManager.GetText("일사분기 실적 보고서를 다시 확인해야겠어"));

			_d.Add("spaceship.zen_c2_3.msg.1", TextManager.GetText("넌 지금 뭐하고 있을까...?"));
			_d.Add("spaceship.zen_c2_3.msg.2", TextManager.GetText("평행이론, 나와 내가 만나면 아름다움에 눈이 멀 텐데."));

			_d.Add("spaceship.seven_c2_3.msg.1", TextManager.GetText("아이우에오"));
			_d.Add("spaceship.seven_c2_3.msg.2", TextManager.GetText("뉴턴의 애플, 원숭이의 바나나"));
			
			_d.Add("spaceship.yoosung_c2_3.msg.1", TextManager.GetText("z...zz...졸...ㄹ...ㅕ... ㄹ..."));
			_d.Add("spaceship.yoosung_c2_3.msg.2", TextManager.GetText("대체 학식 김치볶음밥의 비밀재료가 뭘까... 잘 모르겠다"));;

			_d.Add("spaceship.jaehee_c2_3.msg.1", TextManager.GetText("오늘 구내식당 메뉴는 김치치즈소고기볶음알밥.... 재료를 메뉴 이름에 다 넣은걸까;"));
			_d.Add("spaceship.jaehee_c2_3.msg.2", TextManager.GetText("호텔처럼 각맞춘 침구는 나의 소소한 행복"));;

			// Chapter c2_4 follows the same 10-entry layout.
			_d.Add("spaceship.jumin_c2_4.msg.1", TextManager.GetText("스테이크에 새겨진 그릴무늬의 일정함. 쉐프가 어디 출신이라고?"));
			_d.Add("spaceship.jumin_c2_4.msg.2", TextManager.GetText("예술 영재 후원 선발 사업 시기가 다가오는군. 아버지가 성화를 내지 않으시면 좋을 텐데."));

			_d.Add("spaceship.zen_c2_4.msg.1", TextManager.GetText("사노라면~ 언젠가는~ 아! 연기하고 싶다"));
			_d.Add("spaceship.zen_c2_4.msg.2", TextManager.GetText("조선시대에 내가 태어났다면 머리를 땋아야했겠지? 그래도 잘생긴 건 변함 없겠다 ㅋ"));
			
			// Seven's c2_4 lines hold symbols and digit groups as plain text. Nothing reads them
			// as numbers.
			_d.Add("spaceship.seven_c2_4.msg.1", TextManager.GetText("ㅇ의 활용사례, 응, 8, %, ∞"));
			_d.Add("spaceship.seven_c2_4.msg.2", TextManager.GetText("0111 0000 0111"));

			_d.Add("spaceship.yoosung_c2_4.msg.1", TextManager.GetText("앞머리 핀은 언제나 크로스 '/' 이거 먼저 '' 다음에 이거"));
			_d.Add("spaceship.yoosung_c2_4.msg.2", TextManager.GetText("오늘의 착한 일: 지각하지 않았다!"));

			_d.Add("spaceship.jaehee_c2_4.msg.1", TextManager.GetText("온도, 습도, 각도, 검도, 유도, 유도하고싶다"));
			_d.Add("spaceship.jaehee_c2_4.msg.2", TextManager.GetText("C&R의 지박령이 될 것 같다"));

			// c2b_5 has the full five-member, 10-entry layout, unlike c1b_5.
			_d.Add("spaceship.jumin_c2b_5.msg.1", TextManager.GetText("오늘은 유독 바쁜 것 같군. "));
			_d.Add("spaceship.jumin_c2b_5.msg.2", TextManager.GetText("방금, 뭔가 터지는 소리가 들린 것 같은데?"));;

			_d.Add("spaceship.zen_c2b_5.msg.1", TextManager.GetText("미팅에, 미팅에 또 미팅! 메신저 들어갈 시간이 없네."));
			_d.Add("spaceship.zen_c2b_5.msg.2", TextManager.GetText("젠장!!!"));

			_d.Add("spaceship.seven_c2b_5.msg.1", TextManager.GetText("01000010 01011001 01000101"));
			_d.Add("spaceship.seven_c2b_5.msg.2", TextManager.GetText("당신이 몰라도 되는것"));

			_d.Add("spaceship.yoosung_c2b_5.msg.1", TextManager.GetText("내 학점을 위해서  '불투명 유리의 법칙' 수업은 드랍! "));
			_d.Add("spaceship.yoosung_c2b_5.msg.2", TextManager.GetText("으앗! 깜짝이야! 뻥튀기 아저씨 경고 좀 하고 튀겨요!"));

			_d.Add("spaceship.jaehee_c2b_5.msg.1", TextManager.GetText("어머, 안경알이 깨졌네. 바꿀 때가 됐나?"));
			_d.Add("spaceship.jaehee_c2b_5.msg.2", TextManager.GetText("가끔은 나도 탈출하고 싶어."));

			// Route blocks follow, one letter per route (y, j, g, h, s), each spanning chapters 5
			// to 11: 7 chapters × 10 = 70 thought lines per route. y_5 starts the first.
			_d.Add("spaceship.jumin_y_5.msg.1", TextManager.GetText("박쥐도 고양이를 무서워 하는군"));
			_d.Add("spaceship.jumin_y_5.msg.2", TextManager.GetText("누가 그랬지, 셔츠 안에 런닝을 입는 순간부터 아저씨라고. 난 아냐."));

			_d.Add("spaceship.zen_y_5.msg.1", TextManager.GetText("저번에 누가 나보고 아침 이슬만 먹고 살 것 같다고 그러더라?"));
			_d.Add("spaceship.zen_y_5.msg.2", TextManager.GetText("악몽때문에 잠을 잘 못 잤어. 으, 오늘은 몸조심해야겠다."));

			_d.Add("spaceship.seven_y_5.msg.1", TextManager.GetText("I say 'ya' you say 'ho' "));
			_d.Add("spaceship.seven_y_5.msg.2", TextManager.GetText("비가 오면 내 뇌세포는 더 활성화되지. 음하하!"));

			// Several route lines end with a trailing space that stays in the stored value.
			_d.Add("spaceship.yoosung_y_5.msg.1", TextManager.GetText("하늘이 너무 예쁘다! 사진 찍어 놓고 나중에 보여줘야지. "));
			_d.Add("spaceship.yoosung_y_5.msg.2", TextManager.GetText("오늘따라 더 보고 싶다. "));

			_d.Add("spaceship.jaehee_y_5.msg.1", TextManager.GetText("오늘의 구내식당 메뉴는... 캣잎무침?! 이사님이 또?!"));
			_d.Add("spaceship.jaehee_y_5.msg.2", TextManager.GetText("퇴근 예정 시간 24시 03분... 하아..."));

			// Chapter y_6 follows the 10-entry layout.
			_d.Add("spaceship.jumin_y_6.msg.1", TextManager.GetText("무선 노트보단 유선노트가 좋아. 무질서는 혼돈만 낳을 뿐이니."));
			_d.Add("spaceship.jumin_y_6.msg.2", TextManager.GetText("유성이가 내 관심을 원하는 것 같군, 흠. 요즘 저런 걸 관종이라고 하던가?"));

			_d.Add("spaceship.zen_y_6.msg.1", TextManager.GetText("항상 피부를 촉촉하고 매끄럽게. 자기 관리는 필수니까."));
			_d.Add("spaceship.zen_y_6.msg.2", TextManager.GetText("지금 이 답답한 감정도 결국엔 내 연기 폭을 더 넓혀주게 될 거야"));
			
			_d.Add("spaceship.seven_y_6.msg.1", TextManager.GetText("1000개의 지식, 1000개의 얼굴, 그리고 난 1000재"));
			_d.Add("spaceship.seven_y_6.msg.2", TextManager.GetText("독서할 시간이다냥! 베이비 카 카달로그를 읽겠다냥!"));
			
			_d.Add("spaceship.yoosung_y_6.msg.1", TextManager.GetText("내 마음에 봄이 찾아온 것 같아!"));
			_d.Add("spaceship.yoosung_y_6.msg.2", TextManager.GetText("시간표 체크, 교재 체크, 얼굴 체크, 메신저, 헤헤, 체크!"));

			_d.Add("spaceship.jaehee_y_6.msg.1", TextManager.GetText("업어치기, 메치기, 그 중에서도 으뜸은 한주민 이사님 던지..."));
			_d.Add("spaceship.jaehee_y_6.msg.2", TextManager.GetText("Keep calm and work라...누가 쓴 거람. 분명 우리 이사님일 거야"));

			// Chapter y_7 follows the 10-entry layout. Two blank lines inside the block do not
			// affect it.
			_d.Add("spaceship.jumin_y_7.msg.1", TextManager.GetText("농장 직원들이 하고 있는 팔토시... 고양이 용도 만들 수 있을까?"));
			_d.Add("spaceship.jumin_y_7.msg.2", TextManager.GetText("이마를 드러낸 사진을 찍고 싶단 요청이 왔었지. 괜히 하기 싫어지는데."));
			
			_d.Add("spaceship.zen_y_7.msg.1", TextManager.GetText("뭔가 핑크빛 기운이 감지되는데? "));
			_d.Add("spaceship.zen_y_7.msg.2", TextManager.GetText("치킨에는 맥주지! 뱃살 같은 건 조깅으로 태워버리는 거야!"));


			_d.Add("spaceship.seven_y_7.msg.1", TextManager.GetText("킁, 킁킁. 뭐임? 이 냄새는... 수상함 감지 99%"));
			_d.Add("spaceship.seven_y_7.msg.2", TextManager.GetText("하늘에 707 별자리를 만들고 싶은데!"));

			_d.Add("spaceship.yoosung_y_7.msg.1", TextManager.GetText("데칼코마니! 나비의 양 날개처럼!"));
			_d.Add("spaceship.yoosung_y_7.msg.2", TextManager.GetText("뿌옇던 시야가 탁 트인 기분이야."));

			_d.Add("spaceship.jaehee_y_7.msg.1", TextManager.GetText("오늘따라 오탈자가 왜 이렇게 많지?,"));
			_d.Add("spaceship.jaehee_y_7.msg.2", TextManager.GetText("타이마사지 받고 싶다. 갈 시간이 있다면 말이야...."));

			// Chapter y_8 follows the 10-entry layout.
			_d.Add("spaceship.jumin_y_8.msg.1", TextManager.GetText("젠은 그 머리를 어떻게 관리하는 거지? 땋고 다니기도 하나?"));
			_d.Add("spaceship.jumin_y_8.msg.2", TextManager.GetText("강 비서는 지금 어디 있지?"));

			_d.Add("spaceship.zen_y_8.msg.1", TextManager.GetText("샴푸값이 너무 비싸!! 머리가 길어서 금방 다 써버리니 원...."));
			_d.Add("spaceship.zen_y_8.msg.2", TextManager.GetText("119대원분들은 바쁘겠지?"));
			
			_d.Add("spaceship.seven_y_8.msg.1", TextManager.GetText("세 개의 안경, 미세한 차이, 패션왕 세븐!"));
			_d.Add("spaceship.seven_y_8.msg.2", TextManager.GetText("우주에 있는 세븐이 나와라, 오바! 응답하라! 707!"));
			
			_d.Add("spaceship.yoosung_y_8.msg.1", TextManager.GetText("으으... ㅁㅓ리아파...ㅜㅜ"));
			_d.Add("spaceship.yoosung_y_8.msg.2", TextManager.GetText("오늘은 엘리자베스로 캐릭터 도시락을 싸볼까? 좋아, 도전!"));
			
			_d.Add("spaceship.jaehee_y_8.msg.1", TextManager.GetText("구두 밑창이 다 닳았네. 어쩐지 자꾸 삐끗한다 그랬어."));
			_d.Add("spaceship.jaehee_y_8.msg.2", TextManager.GetText("늦은밤에 퇴근하는건 힘들지만 고요한 밤거리는 좋아."));

			// Chapter y_9 follows the 10-entry layout.
			_d.Add("spaceship.jumin_y_9.msg.1", TextManager.GetText("공정거래, 기업인이라면 당연히 가슴에 새기고 있어야 할 말이지."));
			_d.Add("spaceship.jumin_y_9.msg.2", TextManager.GetText("냐, 미야, 냐옹, 미야아. 네 말은 다 알아들을 수 있어, 엘리자베스 3세"));
			
			_d.Add("spaceship.zen_y_9.msg.1", TextManager.GetText("오페라의 괴물... 나도 하고 싶은 역할이야. 날 위해 노래해! "));
			_d.Add("spaceship.zen_y_9.msg.2", TextManager.GetText("세븐이 이자식은 밥을 한 숟갈도 안 먹는 건가?"));
			
			_d.Add("spaceship.seven_y_9.msg.1", TextManager.GetText("소중하기 때문에 지키는 게 아니라 지킬 수 있기 때문에 소중한 거임"));
			_d.Add("spaceship.seven_y_9.msg.2", TextManager.GetText("마이 베이비에 비상식량을 실어뒀던가? 트렁크 봐야지!"));
			
			_d.Add("spaceship.yoosung_y_9.msg.1", TextManager.GetText("할 수 있다. 나는 할 수 있다. 아니, 해내야 돼."));
			_d.Add("spaceship.yoosung_y_9.msg.2", TextManager.GetText("당신을 위해서라면 난 언제나 준비완료"));

			_d.Add("spaceship.jaehee_y_9.msg.1", TextManager.GetText("내 마우스 패드 아래 젠 씨 사진이 있다는 건 비밀이야. "));
			_d.Add("spaceship.jaehee_y_9.msg.2", TextManager.GetText("커피, 커피를 내려야겠어. 아껴뒀던 고급원두를 쓸 때야."));
			
			// Chapter y_10 follows the 10-entry layout.
			_d.Add("spaceship.jumin_y_10.msg.1", TextManager.GetText("늦잠이란 걸 자보고 싶다. "));
			_d.Add("spaceship.jumin_y_10.msg.2", TextManager.GetText("먹다 남은 와인은 잘 밀봉해서 비스듬히 세워두는 게 좋지."));
			
			_d.Add("spaceship.zen_y_10.msg.1", TextManager.GetText("아~ 나의 레이디는 어디에 있나요?"));
			_d.Add("spaceship.zen_y_10.msg.2", TextManager.GetText("근데 세븐이 녀석, 아무리 해커라고 해도 옷이 너무 없는 거 아냐"));
			
			_d.Add("spaceship.seven_y_10.msg.1", TextManager.GetText("오늘의 해킹 타겟은....이걸 보고 있는 바로 당신!ㅋㅋㅋ"));
			_d.Add("spaceship.seven_y_10.msg.2", TextManager.GetText("어째서... 어째서... 어째서..."));
			
			_d.Add("spaceship.yoosung_y_10.msg.1", TextManager.GetText("롤롤이 아닌 현실에서 당신을 지킬 거야"));
			_d.Add("spaceship.yoosung_y_10.msg.2", TextManager.GetText("지금 보고 싶은 사람은 단 한 사람."));

			_d.Add("spaceship.jaehee_y_10.msg.1", TextManager.GetText("이건 TV 방송에 나올 만한 사건이야... 현실 감각이 이상해질 것 같아."));
			_d.Add("spaceship.jaehee_y_10.msg.2", TextManager.GetText("커피를 다섯 잔이나 마셨네. 젠 씨는 자장가 CD 같은 건 안 낼까..."));
			
			// Chapter y_11 ends the y route at 70 thought lines.
			_d.Add("spaceship.jumin_y_11.msg.1", TextManager.GetText("소중한 사람들을 위해 쓸 수 있는 재력이 있다는 것도 하나의 행복이지"));
			_d.Add("spaceship.jumin_y_11.msg.2", TextManager.GetText("엘리자베스 3세를 몰래 파티에 데려갈 순 없을까. 젠은...무시. "));

			_d.Add("spaceship.zen_y_11.msg.1", TextManager.GetText("밤하늘 유성에 소원을 빌자. 유성이가 행복하게 잘 살길."));
			_d.Add("spaceship.zen_y_11.msg.2", TextManager.GetText("타이? 멜빵? 중절모? 아니면 아예 파격적인 점프수트를 입어볼까?"));
			
			_d.Add("spaceship.seven_y_11.msg.1", TextManager.GetText("사랑니를 언제 뺐더라... 뺀 적이 없나?"));
			_d.Add("spaceship.seven_y_11.msg.2", TextManager.GetText("좌표 체크... 북쪽으로..."));
			
			_d.Add("spaceship.yoosung_y_11.msg.1", TextManager.GetText("당신을 만나는 날. 활짝, 웃어줘요."));
			_d.Add("spaceship.yoosung_y_11.msg.2", TextManager.GetText("내 결정을 후회하지 않아요."));

			_d.Add("spaceship.jaehee_y_11.msg.1", TextManager.GetText("파티가 끝나면 휴가 가자고 할까. 상사랑 같이 가고 싶진 않은데."));
			_d.Add("spaceship.jaehee_y_11.msg.2", TextManager.GetText("유성 씨한테 모닝콜이라도 해줄 걸 그랬나? 아, 내 역할이 아닌가."));
			

			// Route j starts at chapter 5 with the same 10-entry layout.
			_d.Add("spaceship.jumin_j_5.msg.1", TextManager.GetText("오늘은 어떤 구두를 신을까, 윙팁 장식 구두로 할까?"));
			_d.Add("spaceship.jumin_j_5.msg.2", TextManager.GetText("오늘의 책: 짜증나는 동료를 컨트롤하는 방법. "));

			_d.Add("spaceship.zen_j_5.msg.1", TextManager.GetText("으랏차! 오늘도 내 외모로 사람들을 눈부시게 해야지! "));
			// The asterisks here are literal characters in the value.
			_d.Add("spaceship.zen_j_5.msg.2", TextManager.GetText("한주민 재수없어! 한주민 악마 같은 놈! ****!"));

			_d.Add("spaceship.seven_j_5.msg.1", TextManager.GetText("피리 부는 사나이, 젠 그리고 그걸 따라가는 제희 씨!"));
			_d.Add("spaceship.seven_j_5.msg.2", TextManager.GetText("내 몸은 허니봤다칩으로 만들어졌나니!"));
			
			_d.Add("spaceship.yoosung_j_5.msg.1", TextManager.GetText("...솔직히 나도 좀 잘 생긴 거 같다."));
			_d.Add("spaceship.yoosung_j_5.msg.2", TextManager.GetText("사랑의 오작교? 아! 오늘 롤롤 오작교 건너는 퀘스트 뜨는 날이다!"));
			
			_d.Add("spaceship.jaehee_j_5.msg.1", TextManager.GetText("루시엘 씨가 이사 팡! 이란 게임 좀 만들어주셨으면..."));
			_d.Add("spaceship.jaehee_j_5.msg.2", TextManager.GetText("커피에 크림 듬뿍 올린 아인슈페너 마시고 싶다."));

			// Chapter j_6 follows the 10-entry layout.
			_d.Add("spaceship.jumin_j_6.msg.1", TextManager.GetText("C&R에서 게임 사업을 해볼까. 고양이를 대상으로..."));
			_d.Add("spaceship.jumin_j_6.msg.2", TextManager.GetText("주가가 급등하는 하는 건 좋지만, 유지가 더 중요하지"));

			_d.Add("spaceship.zen_j_6.msg.1", TextManager.GetText("젠장, 젠장, 젠장!"));
			_d.Add("spaceship.zen_j_6.msg.2", TextManager.GetText("가끔씩은 옆에 있는 사람에게 기대는 것도 나쁘지 않...은가?"));
			
			_d.Add("spaceship.seven_j_6.msg.1", TextManager.GetText("ABCDEFGHIJKLMNOPQRSTU, V"));
			_d.Add("spaceship.seven_j_6.msg.2", TextManager.GetText("해커. 대견하긴 하지만 역시 나보단 한수 아래임! 음하하!"));

			_d.Add("spaceship.yoosung_j_6.msg.1", TextManager.GetText("만약에 롤롤 프로게이머 제의가 오면 고민하는 척 해봐야지! "));
			_d.Add("spaceship.yoosung_j_6.msg.2", TextManager.GetText("커피를 하루에 세 잔씩 마시면 좀 더 어른스러워 보일까?"));
			
			_d.Add("spaceship.jaehee_j_6.msg.1", TextManager.GetText("오전 미팅은 끝냈으니 이젠...젠...젠 님 다리체크... 이게 아닌데!"));
			_d.Add("spaceship.jaehee_j_6.msg.2", TextManager.GetText("요즘 운동을 며칠 못했더니 허리 사이즈가 조금 신경 쓰이네."));

			// Chapter j_7 follows the 10-entry layout.
			_d.Add("spaceship.jumin_j_7.msg.1", TextManager.GetText("거래처 사장 바지 지퍼가... 나만 눈치챈 건가?"));
			_d.Add("spaceship.jumin_j_7.msg.2", TextManager.GetText("엘리자베스 3세 사료 맛이 궁금할 때가 가끔, 아주 가~끔 있어. "));


			_d.Add("spaceship.zen_j_7.msg.1", TextManager.GetText("처음 오디션 볼 땐 최고의 모습을 보여줘야한다고 생각했는데, 그게 아니었어."));
			_d.Add("spaceship.zen_j_7.msg.2", TextManager.GetText("가족 같은 사람들... 이건 괜찮네"));
			
			_d.Add("spaceship.seven_j_7.msg.1", TextManager.GetText("삐릭 삐릭 강제희 로봇 병문안 기능 추가 삐리릭"));
			_d.Add("spaceship.seven_j_7.msg.2", TextManager.GetText("우주의 먼지 같은 존재, 그렇게 생각하면 맘이 편해짐!"));
			
			_d.Add("spaceship.yoosung_j_7.msg.1", TextManager.GetText("로맨스 영화 같은 사랑, 나쁘지 않잖아요?"));
			_d.Add("spaceship.yoosung_j_7.msg.2", TextManager.GetText("경호원분들한테 도시락 만들어드릴까?"));
			
			_d.Add("spaceship.jaehee_j_7.msg.1", TextManager.GetText("점심은 삼각김젠, 아니, 삼각김밥!!!"));
			_d.Add("spaceship.jaehee_j_7.msg.2", TextManager.GetText("꿈을 쫓는 건 언제나 큰 용기가 필요하죠."));
			
			// Chapter j_8 follows the 10-entry layout.
			_d.Add("spaceship.jumin_j_8.msg.1", TextManager.GetText("신데렐라는 왜 유리구두를 신은 거지? 불편하기 짝이 없을 텐데."));
			_d.Add("spaceship.jumin_j_8.msg.2", TextManager.GetText("아버지와 나의 기호는 교집합이 전혀 없어. 신경 쓰지 않으면 무척 편해."));
			
			_d.Add("spaceship.zen_j_8.msg.1", TextManager.GetText("나를 믿자, 그동안 얼마나 노력했는지 내 몸이 기억하고 있을 거야."));
			_d.Add("spaceship.zen_j_8.msg.2", TextManager.GetText("당이 똑 떨어져서 힘들 땐 허니봤다칩!"));

			_d.Add("spaceship.seven_j_8.msg.1", TextManager.GetText("4D체험이 가능한 피피티 등장! 은, 안되려나?"));
			_d.Add("spaceship.seven_j_8.msg.2", TextManager.GetText("다들 세븐신 하나 정돈 마음 속에 갖고 있겠지?"));
			
			_d.Add("spaceship.yoosung_j_8.msg.1", TextManager.GetText("나도 커피 내릴 줄 아는데..."));
			_d.Add("spaceship.yoosung_j_8.msg.2", TextManager.GetText("드라마에서 어떤 남자가 김치로 뺨 맞네!! 느낌이 궁금하긴 하다."));
			
			_d.Add("spaceship.jaehee_j_8.msg.1", TextManager.GetText("도수 없는 안경...처음엔 불편했지만 지금은 익숙해졌다."));
			_d.Add("spaceship.jaehee_j_8.msg.2", TextManager.GetText("커피 광고에 젠 씨가 나온다면, 난 경쟁사 제품이라도 사 마실 거야. "));

			// Chapter j_9 follows the 10-entry layout.
			_d.Add("spaceship.jumin_j_9.msg.1", TextManager.GetText("고양이도 다른 고양이가 자기 이야기를 하면 귀가 간지러울까?"));
			_d.Add("spaceship.jumin_j_9.msg.2", TextManager.GetText("나에겐 나만의 원칙이 있어."));

			_d.Add("spaceship.zen_j_9.msg.1", TextManager.GetText("레이디를 행복하게 만들 의무가 있지. 절대 울리지 말 것."));
			_d.Add("spaceship.zen_j_9.msg.2", TextManager.GetText("헬노트... 제목이랑 다르게 꽤 따뜻한 공연이었는데..."));

			// This line opens with text and a lone closing single quote, all stored as written.
			_d.Add("spaceship.seven_j_9.msg.1", TextManager.GetText("좋아요'는 내 베이비들에게만 주세용! 세부니는 필요엄서!"));
			_d.Add("spaceship.seven_j_9.msg.2", TextManager.GetText("키다리 아저씨는 키가 몇 센치미터였을까?"));

			_d.Add("spaceship.yoosung_j_9.msg.1", TextManager.GetText("다음에 집에 가면 엄마 아빠 선물 사가야겠다. 누나한테 연락해봐야지."));
			_d.Add("spaceship.yoosung_j_9.msg.2", TextManager.GetText("따지고보면 교수님도 퀘스트 내주는건데 과제는 왜 이렇게 싫지?"));

			_d.Add("spaceship.jaehee_j_9.msg.1", TextManager.GetText("지난 번에 친구랑 통화하는데 한주민 비서실...로 대답했다..."));
			_d.Add("spaceship.jaehee_j_9.msg.2", TextManager.GetText("담당자님의 따뜻한 마음, 처음엔 어색했지만 지금은 너무 좋군요."));

			// Chapter j_10 follows the 10-entry layout.
			_d.Add("spaceship.jumin_j_10.msg.1", TextManager.GetText("랩을 하면 분노를 표출할수 있다고 들었는데...효과가 있을까?"));
			_d.Add("spaceship.jumin_j_10.msg.2", TextManager.GetText("모두 각자의 '선택'을 하는 거겠지."));

			_d.Add("spaceship.zen_j_10.msg.1", TextManager.GetText("한주민이 '젠장'거릴 때마다 뭔가 기분이 나쁘단 말이야?"));
			_d.Add("spaceship.zen_j_10.msg.2", TextManager.GetText("무대에 속옷 안 입고 올라간 적 있다."));
			
			_d.Add("spaceship.seven_j_10.msg.1", TextManager.GetText("다 마신 닭털페퍼 캔으로 우리 베이비 모형을 만들어볼까?"));
			_d.Add("spaceship.seven_j_10.msg.2", TextManager.GetText("난 자발적인 워커홀릭이 아니라 피동적인 워커홀릭이라고ㅠㅠ"));
			
			_d.Add("spaceship.yoosung_j_10.msg.1", TextManager.GetText("누나, 보고 싶어."));
			_d.Add("spaceship.yoosung_j_10.msg.2", TextManager.GetText("취미삼아 수제 간식을 만들어볼까?"));
			
			_d.Add("spaceship.jaehee_j_10.msg.1", TextManager.GetText("처음으로 다른 사람에게 반항했던 것 같아. 기분이 나쁘지만은 않았어."));
			_d.Add("spaceship.jaehee_j_10.msg.2", TextManager.GetText("안경은 버려버릴까? 보관해둘까. 좀 더 생각해보자."));

			// Chapter j_11 ends the j route at 70 thought lines.
			_d.Add("spaceship.jumin_j_11.msg.1", TextManager.GetText("엘리자베스 3세, 나는......."));
			_d.Add("spaceship.jumin_j_11.msg.2", TextManager.GetText("제희 씨는 끝까지 맡은 바 책임을 다하는군..."));
			
			_d.Add("spaceship.zen_j_11.msg.1", TextManager.GetText("아, 장미 사둘걸. 그러면 아가씨들한테 한 송이씩 줄 수 있었을 텐데."));
			_d.Add("spaceship.zen_j_11.msg.2", TextManager.GetText("앞머리는 좀 자를 걸 그랬나? 괜찮아, 그래도 난 잘생겼어."));
			
			_d.Add("spaceship.seven_j_11.msg.1", TextManager.GetText("나는야 세븐신! 눈빛만 봐도 사람의 마음을 읽지! ....안경부터 닦자."));
			_d.Add("spaceship.seven_j_11.msg.2", TextManager.GetText("내 패션 센스를 보여주겠다! 젠 형도 뭐라고 못 하겠지."));
			
			_d.Add("spaceship.yoosung_j_11.msg.1", TextManager.GetText("누나, 하늘에서 보고 있지?"));
			_d.Add("spaceship.yoosung_j_11.msg.2", TextManager.GetText("주민이 형이랑 제희 누나 분위기 좀 걱정되긴 해."));
			
			_d.Add("spaceship.jaehee_j_11.msg.1", TextManager.GetText("프로포즈하는 기분이야. 침착하자, 심호흡!"));
			_d.Add("spaceship.jaehee_j_11.msg.2", TextManager.GetText("말의 힘, 예전에는 안 믿었는데 지금은 믿을 수밖에 없네요."));

			// Route g starts at chapter 5 with the same 10-entry layout.
			_d.Add("spaceship.jumin_g_5.msg.1", TextManager.GetText("소셜미디어로 얻는 정보는 분별해서 받아들일 필요가 있어."));
			_d.Add("spaceship.jumin_g_5.msg.2", TextManager.GetText("김 기사도 고생했지. 보너스를 더 줘야겠어."));

			_d.Add("spaceship.zen_g_5.msg.1", TextManager.GetText("차라리 강아지 알레르기였으면 더 편했을까."));
			_d.Add("spaceship.zen_g_5.msg.2", TextManager.GetText("손톱이 빠질 것 같네. 연습 때 조심해야겠어."));
			
			_d.Add("spaceship.seven_g_5.msg.1", TextManager.GetText("젠 형 홍보 동영상을 또 만들어볼까. 젠 연애 시뮬레이션으로!"));
			_d.Add("spaceship.seven_g_5.msg.2", TextManager.GetText("우주선을 날려보내려면 돈이 얼마 더 필요할까..."));
			
			_d.Add("spaceship.yoosung_g_5.msg.1", TextManager.GetText("민들레 꽃씨를 불면서 소원을 빌면 이루어진대요!"));
			_d.Add("spaceship.yoosung_g_5.msg.2", TextManager.GetText("생겨라, 생겨라, 제발 생겨라."));
			
			_d.Add("spaceship.jaehee_g_5.msg.1", TextManager.GetText("사계절이라서 사분기로 나눈 걸까요? 분기 보고서 쓰기 싫다..."));
			_d.Add("spaceship.jaehee_g_5.msg.2", TextManager.GetText("진정성있는 연기, 그것이야말로 젠 씨가 가진 최고의 장점이죠."));

			// Chapter g_6 follows the 10-entry layout.
			_d.Add("spaceship.jumin_g_6.msg.1", TextManager.GetText("보우 타이는 내 취향이 아니야. 어렸을 때나 멨었지."));
			_d.Add("spaceship.jumin_g_6.msg.2", TextManager.GetText("고양이도 골프 퍼팅 정도는 가능할 것 같은데."));
			
			_d.Add("spaceship.zen_g_6.msg.1", TextManager.GetText("첫 오디션 프로필 사진은 내가 직접 찍었지. 흰 벽지를 배경으로 ㅎㅎ"));
			_d.Add("spaceship.zen_g_6.msg.2", TextManager.GetText("좋아하는 일이니까 열심히 하는 건 당연하잖아."));
			
			_d.Add("spaceship.seven_g_6.msg.1", TextManager.GetText("코드네임 707 레코드가 갖고 싶은 7시 07분"));
			_d.Add("spaceship.seven_g_6.msg.2", TextManager.GetText("내가 돌아갈 곳은 어디 일까, 저 머나먼 우주일까?"));
			
			_d.Add("spaceship.yoosung_g_6.msg.1", TextManager.GetText("롤롤! 로ㄹ롤! 퀘스트 반드ㅅㅣ 깰 ㄱㅓㅇㅑ!!!"));
			_d.Add("spaceship.yoosung_g_6.msg.2", TextManager.GetText("여자친구 손에 물 한 방울 안 묻힐 거야! 음, 그럼 세수는 어떻게 하지?"));
			
			_d.Add("spaceship.jaehee_g_6.msg.1", TextManager.GetText("내 위로만으로는 부족한 걸까?"));
			_d.Add("spaceship.jaehee_g_6.msg.2", TextManager.GetText("짬짜면은 실용적인 메뉴야. 커피도 반반 나오는 건 없을까?"));

			// Chapter g_7 follows the 10-entry layout.
			_d.Add("spaceship.jumin_g_7.msg.1", TextManager.GetText("에코가 뭐라고 하던데... 메아리일 뿐 아닌가?"));
			_d.Add("spaceship.jumin_g_7.msg.2", TextManager.GetText("돈으로 목욕하기라. 생각도 못해봤는데. 서민들의 발상은 신선해."));
			
			_d.Add("spaceship.zen_g_7.msg.1", TextManager.GetText("피우는 비타민이 있다던데, 한번 시도해볼까?"));
			_d.Add("spaceship.zen_g_7.msg.2", TextManager.GetText("나 자꾸 욕심이 생겨."));
			
			_d.Add("spaceship.seven_g_7.msg.1", TextManager.GetText("냥국 귀족 야옹시엘 야옹븐! 등장!"));
			_d.Add("spaceship.seven_g_7.msg.2", TextManager.GetText("물구나무 서서 키보드 치는 건 어렵군. 등 돌려서 쳐볼까?"));
			
			_d.Add("spaceship.yoosung_g_7.msg.1", TextManager.GetText("어렸을 땐 매일 매일이 즐거웠는데. 언제 이렇게 커버린 걸까?"));
			_d.Add("spaceship.yoosung_g_7.msg.2", TextManager.GetText("양파만 있는 제육볶음 ㅜㅜ 흐아앙"));
			
			_d.Add("spaceship.jaehee_g_7.msg.1", TextManager.GetText("마법같은 법인카드. 하지만 난 커피만 마실 뿐."));
			_d.Add("spaceship.jaehee_g_7.msg.2", TextManager.GetText("비상 계단에서 몰래 만나는 사내 연애 커플들이 늘었다..."));

			// Chapter g_8 follows the 10-entry layout.
			_d.Add("spaceship.jumin_g_8.msg.1", TextManager.GetText("회사 지하에 사우나를 만드는 건 어떨까. 직원 복지를 위해서 말야."));
			_d.Add("spaceship.jumin_g_8.msg.2", TextManager.GetText("내게 정치인이 될 생각이냐고 묻곤 하던데... 생각해본 적 없어."));

			_d.Add("spaceship.zen_g_8.msg.1", TextManager.GetText("지나가는 강아지가 귀엽다고 해서 함부로 손대면 안돼."));
			_d.Add("spaceship.zen_g_8.msg.2", TextManager.GetText("뛰자. 복잡한 생각을 떨칠 때까지 그냥 달리는 거야."));
			
			_d.Add("spaceship.seven_g_8.msg.1", TextManager.GetText("세상에서 제일 재밌는 것은? 바로 나! 나임요!!!"));
			_d.Add("spaceship.seven_g_8.msg.2", TextManager.GetText("고양이 섬은 어디 있다고 하던데. 고양이 행성은 없을까?"));

			_d.Add("spaceship.yoosung_g_8.msg.1", TextManager.GetText("아까 그 판은 내가 캐리했다. 영상 찍어서 올릴 걸...힝 ㅠㅠ"));
			_d.Add("spaceship.yoosung_g_8.msg.2", TextManager.GetText("파티 끝나면 젠 형 공연보러 가야지! 제희 누나한테 물어봐야지."));
			
			_d.Add("spaceship.jaehee_g_8.msg.1", TextManager.GetText("젠 씨가 푼 깁스는 바로 폐기처분 했겠지? 몰래 보관하는 건 아닐지 몰라."));
			_d.Add("spaceship.jaehee_g_8.msg.2", TextManager.GetText("이사님은 의외의 곳에서 통이 커. 전직원에게 리조트 이용권을 돌렸지."));

			// Chapter g_9 follows the 10-entry layout.
			_d.Add("spaceship.jumin_g_9.msg.1", TextManager.GetText("사람은 가까이 있는 사람에게 소홀해지기 쉽지."));
			_d.Add("spaceship.jumin_g_9.msg.2", TextManager.GetText("루시엘을 고용하려면 얼마가 필요할까, 한 번 나중에 물어보자."));

			_d.Add("spaceship.zen_g_9.msg.1", TextManager.GetText("나도 참 못난 놈이네."));
			_d.Add("spaceship.zen_g_9.msg.2", TextManager.GetText("미리 재채기를 다해두고 갈까? 엣취! 엣취! 엣취!"));
			
			_d.Add("spaceship.seven_g_9.msg.1", TextManager.GetText("우주선의 기운을 받아 긍정 와이파이 발사!"));
			_d.Add("spaceship.seven_g_9.msg.2", TextManager.GetText("주인공은 언제나 큰 시련을 맞이하는 법!"));
			
			_d.Add("spaceship.yoosung_g_9.msg.1", TextManager.GetText("난 담배 보다는 사탕이 더 좋아. 사탕보다 더 좋은 건 롤롤!  롤롤!"));
			_d.Add("spaceship.yoosung_g_9.msg.2", TextManager.GetText("아... 동기가 차였다고 술먹자고 그러네..."));

			_d.Add("spaceship.jaehee_g_9.msg.1", TextManager.GetText("다른 비서들이 이사님을 주민 느님이라고 부르고 싶다고 하는 걸 들었다."));
			_d.Add("spaceship.jaehee_g_9.msg.2", TextManager.GetText("커피향이 첨가된 삼각김밥을 샀습니다. 기대된다."));

			// Chapter g_10 follows the 10-entry layout.
			_d.Add("spaceship.jumin_g_10.msg.1", TextManager.GetText("버스 카드를 사면 돈이 충전되어 있는 건가? 내가 따로 해야하나?"));
			_d.Add("spaceship.jumin_g_10.msg.2", TextManager.GetText("예술가들은 내가 상상도 할 수 없는 일을 종종 하더군."));

			_d.Add("spaceship.zen_g_10.msg.1", TextManager.GetText("난 네 옆에서 더 빛날 거야. 네가 있어야만 해."));
			_d.Add("spaceship.zen_g_10.msg.2", TextManager.GetText("손가락이라도 걸고 자고 싶다. 내 옆에 있다는 걸 느낄 수 있게."));
			
			_d.Add("spaceship.seven_g_10.msg.1", TextManager.GetText("주민이 형은 엘리자베스 3세를 아이돌로 만들 생각도 분명 해봤을 듯."));
			_d.Add("spaceship.seven_g_10.msg.2", TextManager.GetText("잠자는 요새의 세븐신!! 난 입맞춤으로는 깨어나지 않지요ㅋㅋ"));

			_d.Add("spaceship.yoosung_g_10.msg.1", TextManager.GetText("세브...니...형...소파...허니봤다..치..ㅂ...냄..새...zzz"));
			_d.Add("spaceship.yoosung_g_10.msg.2", TextManager.GetText("우리를 구해준 자, 정의의 용사, 레드!...어...이게 아닌데?"));

			_d.Add("spaceship.jaehee_g_10.msg.1", TextManager.GetText("건강을 제외하고 생각한다면 블랙 엔젤은 젠 씨와 정말 잘 어울립니다"));
			_d.Add("spaceship.jaehee_g_10.msg.2", TextManager.GetText("마케팅의 중요성, 항상 기억하자, 강제희."));

			// Chapter g_11 ends the g route at 70 thought lines.
			_d.Add("spaceship.jumin_g_11.msg.1", TextManager.GetText("검은 머리 파뿌리 될 때까지.. 아, 젠은 이미 새하얗군."));
			_d.Add("spaceship.jumin_g_11.msg.2", TextManager.GetText("고양이 발바닥 촉감을 딴 쿠션을 개발하고 싶어."));

			_d.Add("spaceship.zen_g_11.msg.1", TextManager.GetText("나를 믿어준 사람들을 위해 당당하게 앞에 나설 거야. "));
			_d.Add("spaceship.zen_g_11.msg.2", TextManager.GetText("당신의 유일한 로맨스가 나였으면 좋겠어."));

			_d.Add("spaceship.seven_g_11.msg.1", TextManager.GetText("젠 형도 화내면 무서웠음;; 솔직히 2% 쫄았다ㄷㄷ"));
			_d.Add("spaceship.seven_g_11.msg.2", TextManager.GetText("누가 내 머릿속을 들여다 보는 느낌인데... 기분 탓인가?"));

			_d.Add("spaceship.yoosung_g_11.msg.1", TextManager.GetText("나도 여자친구랑 손잡고 로맨스 영화보러 가고 싶다ㅠㅠㅠ"));
			_d.Add("spaceship.yoosung_g_11.msg.2", TextManager.GetText("나도 젠 형처럼 머리를 묶어볼까? 사과머리?"));

			_d.Add("spaceship.jaehee_g_11.msg.1", TextManager.GetText("젠 씨의 머리카락은 바람을 닮은 것 같습니다."));
			_d.Add("spaceship.jaehee_g_11.msg.2", TextManager.GetText("솔직히 에코걸 안티 카페에 가입할 뻔 했다...죽을 때까지 말하지 말아야지."));

			// Route h starts at chapter 5 with the same 10-entry layout.
			_d.Add("spaceship.jumin_h_5.msg.1", TextManager.GetText("금으로 만든 입욕제를 선물받았어. 녹으면 금가루가 퍼지는 걸까?"));
			_d.Add("spaceship.jumin_h_5.msg.2", TextManager.GetText("사교모임엔 관심이 없다고 말했는데 계속 연락이 오는군. "));

			_d.Add("spaceship.zen_h_5.msg.1", TextManager.GetText("분홍색 머리로 염색 해본 적은 없는 것 같은데. 해볼까."));
			_d.Add("spaceship.zen_h_5.msg.2", TextManager.GetText("보름달을 보면 막 가슴이 두근거려. 혹시 나 은빛 늑대의 후손이 아닐까?"));

			_d.Add("spaceship.seven_h_5.msg.1", TextManager.GetText("핑크 선인장의 전설~707의 모험~ 영화보다 더 영화같은 실화!"));
			_d.Add("spaceship.seven_h_5.msg.2", TextManager.GetText("차기회장님 생일선물은 고양이 잠옷으로 정했다! 언더웨어도!"));
			
			_d.Add("spaceship.yoosung_h_5.msg.1", TextManager.GetText("롤롤에서 랭크 떨어지면 처음엔 화가 나고, 다음엔 슬퍼져..."));
			_d.Add("spaceship.yoosung_h_5.msg.2", TextManager.GetText("얇은 피자는 돌돌 말아서 꿀에 찍어 먹으면 완전 맛있어! 짱맛!"));

			_d.Add("spaceship.jaehee_h_5.msg.1", TextManager.GetText("산타가 존재한다면 올해는 꼭 '휴가'를 선물해주세요."));
			_d.Add("spaceship.jaehee_h_5.msg.2", TextManager.GetText("누가 자꾸 자기 간식을 내 책상에 올려놓고 가. 왜지?"));

			// Chapter h_6 follows the 10-entry layout.
			_d.Add("spaceship.jumin_h_6.msg.1", TextManager.GetText("경호원들 사이에 있으면 가끔 갇혀있는 느낌이 나..."));
			_d.Add("spaceship.jumin_h_6.msg.2", TextManager.GetText("엘리자베스 3세, 너는 내가 한 발짝 다가가면 두 발짝 멀어지는군."));

			_d.Add("spaceship.zen_h_6.msg.1", TextManager.GetText("뱀파이어 컨셉 아이돌 제의 받은 적이 있지. 뮤지컬이었다면 했을 텐데."));
			_d.Add("spaceship.zen_h_6.msg.2", TextManager.GetText("매일 아침 내 셀카로 눈 뜰 아가씨 어디 없나? 실물로 눈 뜨면 더 좋고."));
			
			_d.Add("spaceship.seven_h_6.msg.1", TextManager.GetText("카트라이딩 게임하고 싶다. 드래프트! 물풍선! 빵야빵야!"));
			// The lone single quote in this line is a literal character, stored as written.
			_d.Add("spaceship.seven_h_6.msg.2", TextManager.GetText("그 남자의 실험하는 방법'이라는 책을 샀음요! 근데 왜 19금이지?"));
			
			_d.Add("spaceship.yoosung_h_6.msg.1", TextManager.GetText("교양체육 A! 이제 게임해도 체력은 안 떨어진다고 변명할 수 있겠어"));
			_d.Add("spaceship.yoosung_h_6.msg.2", TextManager.GetText("아 챔피언 스킨 비싸!!! 하지만 난 사겠지!! 코인 충전하러 가자..."));

			_d.Add("spaceship.jaehee_h_6.msg.1", TextManager.GetText("한팔업어치기, 발목잡아메치기, 어깨로메치기, 안뒤축되치기..."));
			_d.Add("spaceship.jaehee_h_6.msg.2", TextManager.GetText("내 피의 80%가 카페인일 것 같아..."));

			// Chapter h_7 follows the 10-entry layout.
			_d.Add("spaceship.jumin_h_7.msg.1", TextManager.GetText("내어주고 싶지 않아... 놓고 싶지 않아..."));
			_d.Add("spaceship.jumin_h_7.msg.2", TextManager.GetText("소음이 끊이질 않는군. 방음재를 다시 설치해야겠어."));

			_d.Add("spaceship.zen_h_7.msg.1", TextManager.GetText("뮤지컬할 땐 나팔바지도 꽤 멋진 의상으로 보이는데 말이야."));
			_d.Add("spaceship.zen_h_7.msg.2", TextManager.GetText("다 가진 놈이 더하다더니..."));
			
			_d.Add("spaceship.seven_h_7.msg.1", TextManager.GetText("자극이 필요할땐 허니봤다칩에 캡사이신을!"));
			_d.Add("spaceship.seven_h_7.msg.2", TextManager.GetText("세븐신의 이로움을 널리 알, 리지 마라!!!!!"));
			
			_d.Add("spaceship.yoosung_h_7.msg.1", TextManager.GetText("시간표...누ㄱ..ㅏ...이러케...짰지? ....아, 나구나."));
			_d.Add("spaceship.yoosung_h_7.msg.2", TextManager.GetText("직업 박람회에서 경찰복 입어봤는데, 내가 봐도 멋있었어. 사진 찍어올걸."));

			_d.Add("spaceship.jaehee_h_7.msg.1", TextManager.GetText("회사 폭발....아니...전화 폭발..."));
			_d.Add("spaceship.jaehee_h_7.msg.2", TextManager.GetText("사적인 통화하는 직원에게 주의해달라고 했더니 울었다...내가 울고 싶어..."));

			// Chapter h_8 follows the 10-entry layout.
			_d.Add("spaceship.jumin_h_8.msg.1", TextManager.GetText("그녀가 내 눈길이 닿는 범위 안에 있으면 좋겠어."));
			_d.Add("spaceship.jumin_h_8.msg.2", TextManager.GetText("엘리자베스 3세를 봤을 때보다 심장이 더 뛰어."));

			_d.Add("spaceship.zen_h_8.msg.1", TextManager.GetText("자유민주주의 국가에서 뭐하는 짓이야!"));
			_d.Add("spaceship.zen_h_8.msg.2", TextManager.GetText("신작 넘버 샘플 들어봤는데, 진짜 내 목소리에 딱인듯!"));
			
			_d.Add("spaceship.seven_h_8.msg.1", TextManager.GetText("우주선을 타고~ 산으로~ 바다로~ "));
			_d.Add("spaceship.seven_h_8.msg.2", TextManager.GetText("차기 회장님의 50가지 그림자!"));
			
			_d.Add("spaceship.yoosung_h_8.msg.1", TextManager.GetText("세븐이 형 후드 뭔가 멋진 것 같아... 하나 달라고 해볼까?"));
			_d.Add("spaceship.yoosung_h_8.msg.2", TextManager.GetText("소풍갈 땐 김밥을 싸가야 하는데, 재료가 없어!"));
			
			_d.Add("spaceship.jaehee_h_8.msg.1", TextManager.GetText("#재벌남주 키워드로 된 전자책을 다 삭제해야겠어..."));
			_d.Add("spaceship.jaehee_h_8.msg.2", TextManager.GetText("내가 상사를 모시는 건지, 고집쟁이 아이를 상대하는 건지."));

			// Chapter h_9 follows the 10-entry layout.
			_d.Add("spaceship.jumin_h_9.msg.1", TextManager.GetText("지금 이 순간의 행복, 그걸 잊었던 걸까."));
			_d.Add("spaceship.jumin_h_9.msg.2", TextManager.GetText("뭔가 부족하지 않을까? 그녀를 위해 난 뭘 더 할 수 있지? "));
			
			_d.Add("spaceship.zen_h_9.msg.1", TextManager.GetText("안무 연습하면서 땀 흘리는 것만큼 기분 좋은 일이 또 없지."));
			_d.Add("spaceship.zen_h_9.msg.2", TextManager.GetText("재수없는 놈, 돈 많은 놈, 이상한 놈. 다 한 놈이네?"));
			
			_d.Add("spaceship.seven_h_9.msg.1", TextManager.GetText("태초에 지구가 있고... 아니 우주가 있는데...나는 발 디딜 곳이 없고..."));
			// This value is a run of punctuation with no braces, so composite formatting would
			// leave it unchanged.
			_d.Add("spaceship.seven_h_9.msg.2", TextManager.GetText("!@#$%^&*()_+"));
			
			_d.Add("spaceship.yoosung_h_9.msg.1", TextManager.GetText("임금님 귀는 당나귀 귀!!! 컨트롤할 수 없는 사람이다, 진짜..."));
			_d.Add("spaceship.yoosung_h_9.msg.2", TextManager.GetText("동물을 키울 때는 아주 신중하게 생각해야 해... 아주, 아주 신중하게!!"));
			
			_d.Add("spaceship.jaehee_h_9.msg.1", TextManager.GetText("술을 좋아하진 않지만, 이럴 땐 친구와 만나서 술 한 잔 하고 싶다."));
			_d.Add("spaceship.jaehee_h_9.msg.2", TextManager.GetText("이사님에게 중간이란 존재하지 않는 걸까."));

			// Chapter h_10 follows the 10-entry layout.
			_d.Add("spaceship.jumin_h_10.msg.1", TextManager.GetText("다른 사람은 필요 없어, 단 한 사람만 날 이해해주면 돼."));
			_d.Add("spaceship.jumin_h_10.msg.2", TextManager.GetText("그녀가 곁에 있으면 다른 세상에 있는 것 같아. 모든 것이 새로워."));

			_d.Add("spaceship.zen_h_10.msg.1", TextManager.GetText("연애는 사람을 바꾼다곤 하지만... 너무 많이 바뀐 거 아냐?"));
			_d.Add("spaceship.zen_h_10.msg.2", TextManager.GetText("밉다가도 미워할 수 없게 만든다니까... 망할 차기회장."));
			
			_d.Add("spaceship.seven_h_10.msg.1", TextManager.GetText("중력이 없는 공간. 관계가 없는 공간. 우주."));
			_d.Add("spaceship.seven_h_10.msg.2", TextManager.GetText("오늘 만큼은...힘들다는 생각해도 되겠지..."));
			
			_d.Add("spaceship.yoosung_h_10.msg.1", TextManager.GetText("엘리자베스가 또 탈출하면 그땐 내가 죽을 것 같다..."));
			_d.Add("spaceship.yoosung_h_10.msg.2", TextManager.GetText("엘리자베스 3세 꼬리 신기해... 내가 다가가니까 막 공작새처럼 커졌어!"));

			_d.Add("spaceship.jaehee_h_10.msg.1", TextManager.GetText("온천 여행을 갈지 마사지 여행을 갈지. 세상에 내가 이런 고민을 하다니!"));
			_d.Add("spaceship.jaehee_h_10.msg.2", TextManager.GetText("오늘은 사내 식당에 가볼까? 스파게티가 나온다고 하던데."));

			// Chapter h_11 ends the h route at 70 thought lines.
			_d.Add("spaceship.jumin_h_11.msg.1", TextManager.GetText("변화하는 것은 낯설고 어렵지만 그만한 가치가 있어."));
			_d.Add("spaceship.jumin_h_11.msg.2", TextManager.GetText("그대가 다니는 길마다 레드카펫을 깔아주고 싶지만, 참아야겠지."));

			_d.Add("spaceship.zen_h_11.msg.1", TextManager.GetText("연기는 순식간에 감정에 빠져들어야 해서 의외로 체력소모가 심해."));
			_d.Add("spaceship.zen_h_11.msg.2", TextManager.GetText("머리 풀고 가는것도 좋지만, 다들 나만 보면 어떻게 해. 참아야겠다."));
			
			_d.Add("spaceship.seven_h_11.msg.1", TextManager.GetText("내 베이비카에 몸을 맡겨야지. 눈을 감으면 어딘가로 데려가주겠지."));
			_d.Add("spaceship.seven_h_11.msg.2", TextManager.GetText("우주에 쏘아진 로켓에서 떨어져 나간 부분은 평생 우주를 맴도는 걸까?"));
			
			_d.Add("spaceship.yoosung_h_11.msg.1", TextManager.GetText("엘리자베스 3세는 털이 북실북실해. 주민이 형이 진짜 많이 챙겨줬나봐."));
			_d.Add("spaceship.yoosung_h_11.msg.2", TextManager.GetText("머리핀 하나를 어디에 뒀더라?!! 오늘은 중요한 날인데!!"));
			
			_d.Add("spaceship.jaehee_h_11.msg.1", TextManager.GetText("휴가휴가휴가휴가휴가휴가휴가휴가휴가휴가휴가휴가휴가휴가휴가"));
			_d.Add("spaceship.jaehee_h_11.msg.2", TextManager.GetText("면세 구매는 평균 30%가 더 싸다고 들었는데. 리스트를 만들어야지."));
			
			// Route s starts at chapter 5 with the same 10-entry layout. Its chapters complete the
			// five routes: 5 × 70 = 350 route thought lines.
			_d.Add("spaceship.jumin_s_5.msg.1", TextManager.GetText("실력이 있으니까 일을 많이 맡기는 거야. 재능을 썩히는 건 비효율적이야."));
			_d.Add("spaceship.jumin_s_5.msg.2", TextManager.GetText("영양사가 '칼로리폭탄' 데이라고  수제버거 높이가 약 20cm나 되는군."));

			_d.Add("spaceship.zen_s_5.msg.1", TextManager.GetText("스타일리스트가 샴푸 뭐쓰냐고 물어보더라? 그냥 도브 쓰는데."));
			// The asterisks are literal text in the stored line.
			_d.Add("spaceship.zen_s_5.msg.2", TextManager.GetText("아 한주민!!!!!! 이 나쁜 *****!!! 레이디들이 내 마음의 소리를 못 들어서 다행이다..."));
			
			_d.Add("spaceship.seven_s_5.msg.1", TextManager.GetText("안녕? 아니, 하이염! 아니, 나 지금 뭐하는 거지? 어차피 안 들릴 텐데!"));
			_d.Add("spaceship.seven_s_5.msg.2", TextManager.GetText("엘프어를 배워야하나... 톨칸 선생님이 사전 냈다던데..."));
			
			_d.Add("spaceship.yoosung_s_5.msg.1", TextManager.GetText("오랜만에 학이나 접어볼까? 솔로 탈출 기원! 천 마리 접으면 내게도 여친이!"));
			_d.Add("spaceship.yoosung_s_5.msg.2", TextManager.GetText("자기 전엔 손가락 스트레칭! 내일 아침에 일어나자마자 롤롤할 수 있도록!"));
			
			_d.Add("spaceship.jaehee_s_5.msg.1", TextManager.GetText("도착... 씻고... 트립타 확인해야하는데...졸려..."));
			_d.Add("spaceship.jaehee_s_5.msg.2", TextManager.GetText("시간 약속을 지키지 않는 사람은 싫다. 다른 사람을 배려해줬으면 좋겠어."));

			// Chapter s_6 follows the 10-entry layout.
			_d.Add("spaceship.jumin_s_6.msg.1", TextManager.GetText("새로운 회사 근처 부지를 사서 고양이 놀이 공원을 만들까?"));
			_d.Add("spaceship.jumin_s_6.msg.2", TextManager.GetText("종종 강 비서가 날 보는 눈초리가 매섭다. 왜지? 직접 물어볼까."));

			_d.Add("spaceship.zen_s_6.msg.1", TextManager.GetText("영화 '물레방앗간의 남자' 캐스팅 제의가 왔는데, 뮤지컬 때문에 거절했지 ㅜㅜ"));
			_d.Add("spaceship.zen_s_6.msg.2", TextManager.GetText("내가 피아노 칠 수 있다는 거, 아는 사람 몇 명이나 되려나."));

			_d.Add("spaceship.seven_s_6.msg.1", TextManager.GetText("707 오늘의 잘한 일: 없음"));
			_d.Add("spaceship.seven_s_6.msg.2", TextManager.GetText("명왕성... 태양계 퇴출... 나 명왕성이랑은 친구할 수 있겠지?"));
			
			_d.Add("spaceship.yoosung_s_6.msg.1", TextManager.GetText("결과만 가지고 내 노력을 깎아내리는 건 싫어."));
			_d.Add("spaceship.yoosung_s_6.msg.2", TextManager.GetText("혈액형이랑 성격이랑 정말 아무런 상관 없는 걸까? 궁합같은 것도?"));
			
			_d.Add("spaceship.jaehee_s_6.msg.1", TextManager.GetText("응? 유성 씨가 왜 전화 했지? 회의 중이라 못 받았네."));
			_d.Add("spaceship.jaehee_s_6.msg.2", TextManager.GetText("오늘은 젠 씨가 부른 뮤지컬 테마곡 들으면서 일해야지! 흠흠~"));
			
			// Chapter s_7 follows the 10-entry layout.
			_d.Add("spaceship.jumin_s_7.msg.1", TextManager.GetText("각도의 미학이라고 하지. 제품 진열 또한 각도와 조명에 유의해야 해."));
			_d.Add("spaceship.jumin_s_7.msg.2", TextManager.GetText("V, 넌 무사한 거지? 연락이 통 안 되는군..."));

			_d.Add("spaceship.zen_s_7.msg.1", TextManager.GetText("오래된 버릇을 고치는 방법! 다른 버릇을 만든다?"));
			_d.Add("spaceship.zen_s_7.msg.2", TextManager.GetText("옛날 사진 보니까...캬...난 예전에도 잘 생겼다, 진짜."));

			_d.Add("spaceship.seven_s_7.msg.1", TextManager.GetText("키보드 위에서 가장 자유로운 손! 707의 이 두 손!! 이, 작동을 안 함요 ㅜㅜ"));
			_d.Add("spaceship.seven_s_7.msg.2", TextManager.GetText("아무 의미없어. 지워질 시간이야. 지워질 존재야."));
			
			_d.Add("spaceship.yoosung_s_7.msg.1", TextManager.GetText("강아지는 그냥 치즈말고 무염 코티지 치즈를 줘야 한댔지."));
			_d.Add("spaceship.yoosung_s_7.msg.2", TextManager.GetText("책임은 말이 아닌 행동으로 보여줘야 해."));
			
			_d.Add("spaceship.jaehee_s_7.msg.1", TextManager.GetText("무심코 콧노래를 불렀다. 들은 사람 없겠지? 나 아닌 척 할까."));
			_d.Add("spaceship.jaehee_s_7.msg.2", TextManager.GetText("허니봤다칩보단 삼각김밥이 더 영양가 있을 텐데... 별 차이 없으려나."));

			// Chapter s_8 follows the 10-entry layout.
			_d.Add("spaceship.jumin_s_8.msg.1", TextManager.GetText("아직 아저씨 소리를 들을 나이는 아닌데. 현대말 사전을 더 읽자."));
			_d.Add("spaceship.jumin_s_8.msg.2", TextManager.GetText("사람들은 모두 최소 비밀 한 가지쯤은 갖고 있기 마련이지."));

			_d.Add("spaceship.zen_s_8.msg.1", TextManager.GetText("한주민이랑 치고 박고 싸워본 적은 없는 것 같네. 누가 힘으로 더 셀까?"));
			_d.Add("spaceship.zen_s_8.msg.2", TextManager.GetText("유성이는 공처가 남편이 될 것 같아. 연애하는 거 보고 싶긴 하다."));
			
			_d.Add("spaceship.seven_s_8.msg.1", TextManager.GetText("내가 할 수 있는 최대한의 배려는 당신을 놓는 거야."));
			_d.Add("spaceship.seven_s_8.msg.2", TextManager.GetText("컴퓨터만 있으면 어디든 갈 수 있지만, 어디든 남을 순 없어."));

			_d.Add("spaceship.yoosung_s_8.msg.1", TextManager.GetText("화가 나도 롤롤 컨트롤은 좋아지지 않아, 냉정해져야지."));
			_d.Add("spaceship.yoosung_s_8.msg.2", TextManager.GetText("만약에 RFA 대표가 바뀐다면... 속이 시원할까? "));
			
			_d.Add("spaceship.jaehee_s_8.msg.1", TextManager.GetText("이사님은 모른다. 다른 회사에서 이사님을 철가면이라고 부른다는 걸."));
			_d.Add("spaceship.jaehee_s_8.msg.2", TextManager.GetText("신이시여, 지금 다른 곳을 보고 계신가요?"));

			// Chapter s_9 follows the 10-entry layout.
			_d.Add("spaceship.jumin_s_9.msg.1", TextManager.GetText("젠에게 감정을 조절하는 법을 알려줘야겠어. 말 안 듣는 학생이 되겠지만."));
			_d.Add("spaceship.jumin_s_9.msg.2", TextManager.GetText("휴식은 세 시간이면 충분해. 신경쓸 일 없게 모두 제대로 처리하겠어."));

			_d.Add("spaceship.zen_s_9.msg.1", TextManager.GetText("견원지간; 나와 한주민. 듬직한 개와 얄미운 원숭이. 물론 내가 개고."));
			_d.Add("spaceship.zen_s_9.msg.2", TextManager.GetText("성장드라마 보는 기분이네 ㅎㅎ 다만 즐길 수만 없는 건 현실이니까..."));
			
			_d.Add("spaceship.seven_s_9.msg.1", TextManager.GetText("내가 당신의 세상으로 들어가도 되는 건가요?"));
			_d.Add("spaceship.seven_s_9.msg.2", TextManager.GetText("아냐, 같은 실수를 반복할 순 없어."));
			
			_d.Add("spaceship.yoosung_s_9.msg.1", TextManager.GetText("롤롤은 퀘스트 해결하면 답 가르쳐주는데... "));
			_d.Add("spaceship.yoosung_s_9.msg.2", TextManager.GetText("남자도 슬프면 울 수 있어요. 울어도 된다구요 ㅜㅜ"));

			_d.Add("spaceship.jaehee_s_9.msg.1", TextManager.GetText("사람을 믿고 기다리는 것, 쉬운 일은 아니네. "));
			_d.Add("spaceship.jaehee_s_9.msg.2", TextManager.GetText("어쩐지 일기가 쓰고 싶은 밤이다..."));
			
			// Chapter s_10 follows the 10-entry layout.
			_d.Add("spaceship.jumin_s_10.msg.1", TextManager.GetText("언제든 어디서든 필요하다면 반드시 도와주겠어."));
			_d.Add("spaceship.jumin_s_10.msg.2", TextManager.GetText("큰 행사가 있을 땐 변수까지 계산해놓는 게 좋아."));
			
			_d.Add("spaceship.zen_s_10.msg.1", TextManager.GetText("예전 공연 때 썼던 치어리더 복장이라도 꺼내볼까? 기운이 날까?"));
			_d.Add("spaceship.zen_s_10.msg.2", TextManager.GetText("편의점 다녀와야겠다. 술 한 잔 마시고 싶어졌어."));

			_d.Add("spaceship.seven_s_10.msg.1", TextManager.GetText("당신을 생각하는 것만으로도 큰 죄라는 걸 알지만 이젠 포기할 수 없어."));
			_d.Add("spaceship.seven_s_10.msg.2", TextManager.GetText("내 우주는 당신. 당신이 내쉰 숨이 찬란한 은하수가 되죠."));
			
			_d.Add("spaceship.yoosung_s_10.msg.1", TextManager.GetText("어릴 땐 모든 게 다 밝게만 보였는데... 하늘과 땅이 뒤집어지는 것 같아."));
			_d.Add("spaceship.yoosung_s_10.msg.2", TextManager.GetText("앞으로 서로 이야기를 많이 해야겠어. 서로 솔직해져야해."));
			
			_d.Add("spaceship.jaehee_s_10.msg.1", TextManager.GetText("가끔 이사님의 기억력에 놀란다. 무심한 것 같은데 다 기억하고 있어."));
			_d.Add("spaceship.jaehee_s_10.msg.2", TextManager.GetText("키가 조금만 더 컸으면 좋겠어. 지금 키가 클 리는 없지만..."));

			// Chapter s_11 ends the thought lines. With the 83 common entries, the table holds 433
			// thought lines in all.
			_d.Add("spaceship.jumin_s_11.msg.1", TextManager.GetText("와인이 다 떨어졌군. 채워놓는 걸 깜박했어. 정신이... 없군."));
			_d.Add("spaceship.jumin_s_11.msg.2", TextManager.GetText("ladies and gentlemen,  음, 아냐. 인삿말은 가볍게 여는 게 좋을지도."));
			
			_d.Add("spaceship.zen_s_11.msg.1", TextManager.GetText("뽀송뽀송 내얼굴~ 멋지기만 하지요~"));
			_d.Add("spaceship.zen_s_11.msg.2", TextManager.GetText("숙취해소 음료가 어디있더라...어? 이게 뭐야? 닭털페퍼잖아! 누가 넣어놨지..."));
			
			_d.Add("spaceship.seven_s_11.msg.1", TextManager.GetText("당신에게만큼은 지워도 지워지지 않는 흔적이 되고 싶어."));
			_d.Add("spaceship.seven_s_11.msg.2", TextManager.GetText("진짜 나를 찾는 길. 혼자가 아닌 둘이 걷는 이 길. 이 길의 끝에 네가 있기를."));

			_d.Add("spaceship.yoosung_s_11.msg.1", TextManager.GetText("으..아...우...속이...내장이...빙글빙글 돌아...돌아서..."));
			_d.Add("spaceship.yoosung_s_11.msg.2", TextManager.GetText("나도 좀 더 믿음직한 사람이 될 거야!"));

			_d.Add("spaceship.jaehee_s_11.msg.1", TextManager.GetText("혼잡한 틈을 노려 얌체주차하는 사람들을 골라내는 것도 제 일이죠."));
			_d.Add("spaceship.jaehee_s_11.msg.2", TextManager.GetText("그새 앞머리가 자랐네. 다듬고 나가야겠다."));

			// Reward popups use 'spaceship.<tier>_<chapter>.popup.N' with three tiers. In every
			// chapter block here, bottom and middle have popups 1 to 3 and top has 1 to 4, so a
			// full block is 3 + 3 + 4 = 10 entries. c1_1 is the first.
			_d.Add("spaceship.bottom_c1_1.popup.1", TextManager.GetText("쓰레기가 나왔군. 유감이야."));
			_d.Add("spaceship.bottom_c1_1.popup.2", TextManager.GetText("고양이 털이 한 뭉치 나왔다"));
			_d.Add("spaceship.bottom_c1_1.popup.3", TextManager.GetText("사막발 미세 먼지가 나옴요! 꺄!"));

			_d.Add("spaceship.middle_c1_1.popup.1", TextManager.GetText("예쁜 우주 먼지가 나왔다."));
			_d.Add("spaceship.middle_c1_1.popup.2", TextManager.GetText("귀여운 말미잘이 나왔어요!"));
			_d.Add("spaceship.middle_c1_1.popup.3", TextManager.GetText("유성이가 먹다 남은 과자가 나왔다"));

			// Top-tier popups are the only tier numbered up to 4, so popup.4 exists for 'top_'
			// keys alone.
			_d.Add("spaceship.top_c1_1.popup.1", TextManager.GetText("첫 날의 행운이 나왔습니다 ㅊㅋ"));
			_d.Add("spaceship.top_c1_1.popup.2", TextManager.GetText("한 달치 월세가 나왔다! "));
			_d.Add("spaceship.top_c1_1.popup.3", TextManager.GetText("강제희의 샤프가 나왔습니다. 축하드려요."));
			_d.Add("spaceship.top_c1_1.popup.4", TextManager.GetText("젠의 눈물 보석이 또르륵. 축하해, 자기."));

			// Chapter c1_2 repeats the 3/3/4 tier layout.
			_d.Add("spaceship.bottom_c1_2.popup.1", TextManager.GetText("솔트봤다칩 부스러기가 나왔다"));
			_d.Add("spaceship.bottom_c1_2.popup.2", TextManager.GetText("수소 과자가 뿅!"));
			_d.Add("spaceship.bottom_c1_2.popup.3", TextManager.GetText("수리의 정석이 나왔다"));

			_d.Add("spaceship.middle_c1_2.popup.1", TextManager.GetText("중2병 포자가 나옴요!"));
			_d.Add("spaceship.middle_c1_2.popup.2", TextManager.GetText("킹 엘리자베수가 나왔다"));
			_d.Add("spaceship.middle_c1_2.popup.3", TextManager.GetText("따뜻한 아이스 아메리카노가 뾰롱!"));

			_d.Add("spaceship.top_c1_2.popup.1", TextManager.GetText("주민이 넥타이 핀이 나왔다"));
			_d.Add("spaceship.top_c1_2.popup.2", TextManager.GetText("젠이 음식을 먹여주었다! "));
			_d.Add("spaceship.top_c1_2.popup.3", TextManager.GetText("유성이가 만든 스크램블에그가 나왔다."));
			_d.Add("spaceship.top_c1_2.popup.4", TextManager.GetText("우주여행권에 당첨되셨습니다!"));

			// Chapter c1_3 repeats the 3/3/4 tier layout.
			_d.Add("spaceship.bottom_c1_3.popup.1", TextManager.GetText("물거품이 뾰로롱!"));
			_d.Add("spaceship.bottom_c1_3.popup.2", TextManager.GetText("투명과자가 나옴요! 약오르지롱!"));
			_d.Add("spaceship.bottom_c1_3.popup.3", TextManager.GetText("뫼비우스의 과자 껍질이 나왔다"));

			_d.Add("spaceship.middle_c1_3.popup.1", TextManager.GetText("중3병 버섯이 나옴요!"));
			_d.Add("spaceship.middle_c1_3.popup.2", TextManager.GetText("젠 머리카락이 아닌 파 뿌리가 나왔다!"));
			_d.Add("spaceship.middle_c1_3.popup.3", TextManager.GetText("눅눅한 허니봤다칩 등장!"));

			_d.Add("spaceship.top_c1_3.popup.1", TextManager.GetText("한주민 이사님이 격려의 말을 남기셨군요"));
			_d.Add("spaceship.top_c1_3.popup.2", TextManager.GetText("세븐신의 가호가! 77777!"));
			_d.Add("spaceship.top_c1_3.popup.3", TextManager.GetText("할라피뇨 토핑, 먹어볼래요?"));
			_d.Add("spaceship.top_c1_3.popup.4", TextManager.GetText("유성이 버스가 당신을 기다리고 있어요!"));

			// Chapter c1_4 repeats the 3/3/4 tier layout, ending the first four common popup
			// blocks at 40 entries.
			_d.Add("spaceship.bottom_c1_4.popup.1", TextManager.GetText("깨진 꽹과리가 나왔다!"));
			_d.Add("spaceship.bottom_c1_4.popup.2", TextManager.GetText("1/1000000 조각의 과자 샘플이 있군요!"));
			_d.Add("spaceship.bottom_c1_4.popup.3", TextManager.GetText("큐빅이 들어있군요. 회수하겠습니다."));

			_d.Add("spaceship.middle_c1_4.popup.1", TextManager.GetText("아랍어 사전 당첨! ㅊㅋㅊㅋㅊ"));
			_d.Add("spaceship.middle_c1_4.popup.2", TextManager.GetText("내 마음의 부스러기에 당첨되셨습니다."));
			_d.Add("spaceship.middle_c1_4.popup.3", TextManager.GetText("당신이 상상했던 것! 딱 그만큼만 나옴요!"));

			_d.Add("spaceship.top_c1_4.popup.1", TextManager.GetText("엘리자베스 3세의 현수막이!"));
			_d.Add("spaceship.top_c1_4.popup.2", TextManager.GetText("허니봤다브래드가 나왔다."));
			_d.Add("spaceship.top_c1_4.popup.3", TextManager.GetText("유성이의 꿀단지가 나왔다."));
			_d.Add("spaceship.top_c1_4.popup.4", TextManager.GetText("할라피뇨 토핑 브로마이드가 등! 장"));

			// c1b_1 has just one popup per tier, three entries in all. Its chapter code differs
			// from the c1b_5 used by the thought lines, so the two sets share no chapter key.
			_d.Add("spaceship.bottom_c1b_1.popup.1", TextManager.GetText("아무것도 없네요."));
			_d.Add("spaceship.middle_c1b_1.popup.1", TextManager.GetText("과자 한 조각이 나왔어요."));
			_d.Add("spaceship.top_c1b_1.popup.1", TextManager.GetText("파삭 파삭 식감좋은 허니봤다칩!"));

			// Popups resume at c2_2 with the 3/3/4 layout; like the thought lines, there is no
			// c2_1 block.
			_d.Add("spaceship.bottom_c2_2.popup.1", TextManager.GetText("나루호가 남기고 간 먼지가 나왔다"));
			_d.Add("spaceship.bottom_c2_2.popup.2", TextManager.GetText("선인장칩이 나왔다!"));
			_d.Add("spaceship.bottom_c2_2.popup.3", TextManager.GetText("모래... 이것은 모래다..."));

			_d.Add("spaceship.middle_c2_2.popup.1", TextManager.GetText("세븐이가 숨긴 허니봤다칩이 나옴!"));
			_d.Add("spaceship.middle_c2_2.popup.2", TextManager.GetText("숨겨뒀던 오백원이 뾰롱!"));
			_d.Add("spaceship.middle_c2_2.popup.3", TextManager.GetText("은발의 머리카락이 나왔군요. 압수."));
			
			_d.Add("spaceship.top_c2_2.popup.1", TextManager.GetText("당신을 응원하는 내 마음이 담겨있음!"));
			_d.Add("spaceship.top_c2_2.popup.2", TextManager.GetText("펑! 기분 좋은 일이 한가득!!!"));
			_d.Add("spaceship.top_c2_2.popup.3", TextManager.GetText("으아닛? 한주민 이사의 화보가?"));
			_d.Add("spaceship.top_c2_2.popup.4", TextManager.GetText("달콤한 당신의 허니  ♥"));

			// Chapter c2_3 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_c2_3.popup.1", TextManager.GetText("항균 버터칩이 뿅"));
			// The value holds a closing single quote with no opening one, stored exactly as
			// written.
			_d.Add("spaceship.bottom_c2_3.popup.2", TextManager.GetText("이것은 고양이용 사료입니다' 라는 문구가."));
			_d.Add("spaceship.bottom_c2_3.popup.3", TextManager.GetText("꽝입니다."));

			_d.Add("spaceship.middle_c2_3.popup.1", TextManager.GetText("부엉 부엉! 행운의 부엉이의 축복이!"));
			_d.Add("spaceship.middle_c2_3.popup.2", TextManager.GetText("중박을 치셨습니다! 둥둥둥!"));
			_d.Add("spaceship.middle_c2_3.popup.3", TextManager.GetText("지렁이 젤리가 나왔다!"));

			_d.Add("spaceship.top_c2_3.popup.1", TextManager.GetText("유성으로 장식한 아이스크림 케이크가 나왔다!"));
			_d.Add("spaceship.top_c2_3.popup.2", TextManager.GetText("은하수 별빛이 뿌려진 허니봤다칩 등장!"));
			_d.Add("spaceship.top_c2_3.popup.3", TextManager.GetText("젠의 눈물로 만든 젠다수가 나왔다!"));
			_d.Add("spaceship.top_c2_3.popup.4", TextManager.GetText("순도 100 %의 금박 허니봤다칩! 뾰롱!"));

			// Chapter c2_4 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_c2_4.popup.1", TextManager.GetText("후추 뿌린 허니봤, 에엣취!"));
			_d.Add("spaceship.bottom_c2_4.popup.2", TextManager.GetText("벌꿀 0.00001% 첨가 허니봤다칩이."));
			_d.Add("spaceship.bottom_c2_4.popup.3", TextManager.GetText("식초맛 과자가 나왔다...혀가 마비되는 것 같다."));
			
			_d.Add("spaceship.middle_c2_4.popup.1", TextManager.GetText("안마 쿠폰이 나왔다!"));
			_d.Add("spaceship.middle_c2_4.popup.2", TextManager.GetText("살림살이 좀 나아지셨으면..."));
			_d.Add("spaceship.middle_c2_4.popup.3", TextManager.GetText("평타 스킬 쿠폰이 들어있었다!"));

			_d.Add("spaceship.top_c2_4.popup.1", TextManager.GetText("서기 707년부터 내려온 707가지 맛 허니봤다칩!"));
			_d.Add("spaceship.top_c2_4.popup.2", TextManager.GetText("달토끼가 보낸 선물이 쿵떡쿵떡!"));
			_d.Add("spaceship.top_c2_4.popup.3", TextManager.GetText("비장의 궁극기 스킬이 들어있다."));
			_d.Add("spaceship.top_c2_4.popup.4", TextManager.GetText("누군가 선물한 와인이 함께 들어있다."));

			// c2b_5 has the full 3/3/4 layout, unlike the one-per-tier c1b_1.
			_d.Add("spaceship.bottom_c2b_5.popup.1", TextManager.GetText("철갑으로 포장한 허니봤다칩이 들어있다. 뜯을 수 없다."));
			_d.Add("spaceship.bottom_c2b_5.popup.2", TextManager.GetText("쓰다만 지우개가 들어있었다."));
			_d.Add("spaceship.bottom_c2b_5.popup.3", TextManager.GetText("뻥이요!"));
			
			_d.Add("spaceship.middle_c2b_5.popup.1", TextManager.GetText("현실 로그인 키가 당신을 기다리고 있음요!"));
			_d.Add("spaceship.middle_c2b_5.popup.2", TextManager.GetText("달콤한 허니의 유혹에 빠져버렷!"));
			_d.Add("spaceship.middle_c2b_5.popup.3", TextManager.GetText("당신의 열을 식혀줄 시원한 쿨러가 등장!"));
			
			_d.Add("spaceship.top_c2b_5.popup.1", TextManager.GetText("이 정도면 다시 돌아올 수 있겠지? -괴도 707-"));
			_d.Add("spaceship.top_c2b_5.popup.2", TextManager.GetText("민트향 허니봤다칩이 들어있다. 입 안이 개운해진다."));
			_d.Add("spaceship.top_c2b_5.popup.3", TextManager.GetText("쌀국산 오레5 튀김이 짜잔!"));
			_d.Add("spaceship.top_c2b_5.popup.4", TextManager.GetText("젠의 신작 공연 티켓이 들어있다. VIP 좌석이다!"));

			// Route popups follow for chapters 5 to 11 of each route letter: 7 × 10 = 70 per
			// route. y_5 starts them.
			_d.Add("spaceship.bottom_y_5.popup.1", TextManager.GetText("허니를 찾는 전단지가 들어있다."));
			_d.Add("spaceship.bottom_y_5.popup.2", TextManager.GetText("다음 과자를 뜯어주세요"));
			_d.Add("spaceship.bottom_y_5.popup.3", TextManager.GetText("감자의 싹이 들어있다"));

			_d.Add("spaceship.middle_y_5.popup.1", TextManager.GetText("주민의 어깨 치수를 잰 줄자가 들어있다."));
			_d.Add("spaceship.middle_y_5.popup.2", TextManager.GetText("지친 당신을 위한 달콤한 선물이 들어있다."));
			_d.Add("spaceship.middle_y_5.popup.3", TextManager.GetText("이건 성공도 아니고 실패도 아니야."));

			_d.Add("spaceship.top_y_5.popup.1", TextManager.GetText("이건 특급 허니봤다칩!"));
			_d.Add("spaceship.top_y_5.popup.2", TextManager.GetText("유성 롤롤 버스 VIP 탑승권이 뾰롱!"));
			_d.Add("spaceship.top_y_5.popup.3", TextManager.GetText("오늘 밤 당신의 꿈에 찾아간다는 젠의 쪽지가 들어있었다."));
			_d.Add("spaceship.top_y_5.popup.4", TextManager.GetText("우주 왕복선으로 워프 되었다!"));

			// Chapter y_6 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_y_6.popup.1", TextManager.GetText("밀가루가 얼굴을 뒤덮었다!"));
			_d.Add("spaceship.bottom_y_6.popup.2", TextManager.GetText("하루살이의 눈물이 들어있다."));
			_d.Add("spaceship.bottom_y_6.popup.3", TextManager.GetText("과자가 아닌 방향제가, 두둥!"));

			_d.Add("spaceship.middle_y_6.popup.1", TextManager.GetText("중급연애수료증이 들어있다"));
			// Some popups are English or other non-Korean text. They go through the same GetText
			// call as the rest.
			_d.Add("spaceship.middle_y_6.popup.2", TextManager.GetText("It's a present for you."));
			_d.Add("spaceship.middle_y_6.popup.3", TextManager.GetText("중국집 메뉴판 등장! 쿠폰이 붙어있다!"));

			_d.Add("spaceship.top_y_6.popup.1", TextManager.GetText("한주민 이사 전용 헬리콥터 이용권이!"));
			_d.Add("spaceship.top_y_6.popup.2", TextManager.GetText("유성의 손때 묻은 크로스 머리핀이 들어있다."));
			_d.Add("spaceship.top_y_6.popup.3", TextManager.GetText("온 우주가 오늘 당신을 지켜줄 거라고 약속했다. "));
			_d.Add("spaceship.top_y_6.popup.4", TextManager.GetText("밤의 한강보다 더 반짝이는 내 마음이 들어있네요!"));

			// Chapter y_7 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_y_7.popup.1", TextManager.GetText("중학교 졸업앨범 등장!"));
			_d.Add("spaceship.bottom_y_7.popup.2", TextManager.GetText("절대 반지...가 아니라 절대 팔찌가 들어있었다."));
			_d.Add("spaceship.bottom_y_7.popup.3", TextManager.GetText("다음을 향한 디딤돌이 들어있습니다."));

			_d.Add("spaceship.middle_y_7.popup.1", TextManager.GetText("한 번에 레벨업과 스킬업을 동시에 할 수 있는 아이템이!"));
			_d.Add("spaceship.middle_y_7.popup.2", TextManager.GetText("예쁜 조개 껍데기가 들어있었다! "));
			_d.Add("spaceship.middle_y_7.popup.3", TextManager.GetText("쌍쌍바의 반쪽이 들어있다!"));

			_d.Add("spaceship.top_y_7.popup.1", TextManager.GetText("열심히 일한 당신에게 치얼스!"));
			_d.Add("spaceship.top_y_7.popup.2", TextManager.GetText("열심히 일한 당신을 위한 선물이 들어있다!"));
			_d.Add("spaceship.top_y_7.popup.3", TextManager.GetText("강제희의 이력서 작성 쪽집게 가이드가 들어있었다. "));
			_d.Add("spaceship.top_y_7.popup.4", TextManager.GetText("네잎클로버 모양의 허니봤다칩 등장!"));

			// Chapter y_8 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_y_8.popup.1", TextManager.GetText("힝! 속았지?"));
			_d.Add("spaceship.bottom_y_8.popup.2", TextManager.GetText("이 허니보소 칩은 1987년 영국에서부터 시작되어..."));
			_d.Add("spaceship.bottom_y_8.popup.3", TextManager.GetText("눅눅하다..."));

			_d.Add("spaceship.middle_y_8.popup.1", TextManager.GetText("아주 정상적인 공산품 과자가 들어있다."));
			_d.Add("spaceship.middle_y_8.popup.2", TextManager.GetText("디스코 조명이 들어있다. 같이 춤춰요! "));
			_d.Add("spaceship.middle_y_8.popup.3", TextManager.GetText("복권 반 쪽이 들어있었다.  나머지는 어디 있을까?"));

			_d.Add("spaceship.top_y_8.popup.1", TextManager.GetText("새벽 이슬의 요정이 당신을 축복하네요!"));
			_d.Add("spaceship.top_y_8.popup.2", TextManager.GetText("젠 배우님의 눈물로 코팅된 과자가 당신을 기다리고 있군요."));
			_d.Add("spaceship.top_y_8.popup.3", TextManager.GetText("만능 주머니가 들어있다!"));
			_d.Add("spaceship.top_y_8.popup.4", TextManager.GetText("유성 님께서 게임 쿠폰 선물 세트를 보냈군요!"));

			// Chapter y_9 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_y_9.popup.1", TextManager.GetText("줄이 끊어진 마우스가 들어있었다. "));
			_d.Add("spaceship.bottom_y_9.popup.2", TextManager.GetText("오빠가 오다 주웠다는 입구가 뜯어진 과자가 들어있다"));
			_d.Add("spaceship.bottom_y_9.popup.3", TextManager.GetText("당신은 허니봤다칩과 함께 갈 수...광고 후 이어집니다."));
			
			_d.Add("spaceship.middle_y_9.popup.1", TextManager.GetText("3등 상품에 당첨되었다! ...키친 타월이다. "));
			_d.Add("spaceship.middle_y_9.popup.2", TextManager.GetText("허니봤다칩맛 치약이 들어 있었다."));
			_d.Add("spaceship.middle_y_9.popup.3", TextManager.GetText("중동 맛집에서 직접 들여온 비장의 소스가!"));

			_d.Add("spaceship.top_y_9.popup.1", TextManager.GetText("슈퍼봤다칩 1등에 당첨되셨습니다! 축하합니다!"));
			_d.Add("spaceship.top_y_9.popup.2", TextManager.GetText("유성이가 직접 만든 수제과자가 들어있다! 유성의 베스트 초이스! "));
			_d.Add("spaceship.top_y_9.popup.3", TextManager.GetText("유성의 축복받은 머리카락이 들어있다. 후 불면서 소원을 빌어보셈!"));
			_d.Add("spaceship.top_y_9.popup.4", TextManager.GetText("유우니 소금 사막의 아름다움만큼 눈부신 그대를 위한 선물이! "));
			
			// Chapter y_10 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_y_10.popup.1", TextManager.GetText("한 입 먹은 사과가 들어있다. "));
			_d.Add("spaceship.bottom_y_10.popup.2", TextManager.GetText("코랑 뺨 사이에 여드름이 난 것 같은 기분이 든다."));
			_d.Add("spaceship.bottom_y_10.popup.3", TextManager.GetText("몽당 연필이 들어있다. 존에 쥘 수 없다...."));
			
			_d.Add("spaceship.middle_y_10.popup.1", TextManager.GetText("가루가 된 허니봤다칩이 들어있었다. "));
			_d.Add("spaceship.middle_y_10.popup.2", TextManager.GetText("오아시스 같이 시원한 물이 들어있다.  "));
			_d.Add("spaceship.middle_y_10.popup.3", TextManager.GetText("열 가지 색이 나오는 펜이 나왔다! "));

			_d.Add("spaceship.top_y_10.popup.1", TextManager.GetText("제희의 서랍 열쇠를 얻었다. 제희가 바쁜 틈을 노려보자."));
			_d.Add("spaceship.top_y_10.popup.2", TextManager.GetText("교통 체증으로 꽉 막힌 도로가 뻥! 뚫렸다. "));
			_d.Add("spaceship.top_y_10.popup.3", TextManager.GetText("콩다방의 무료 쿠폰에 당첨! 같이 마신다면 더 맛있겠지."));
			_d.Add("spaceship.top_y_10.popup.4", TextManager.GetText("저, 전 당신이 좋아요' 라는 누군가의 고백이 들어있다"));

			// Chapter y_11 ends the y popups at 70 entries.
			_d.Add("spaceship.bottom_y_11.popup.1", TextManager.GetText("딱 한 모금 남아있는 생수통이 들어있다. "));
			_d.Add("spaceship.bottom_y_11.popup.2", TextManager.GetText("하이라이트 부분이 찢겨진 만화책이!"));
			_d.Add("spaceship.bottom_y_11.popup.3", TextManager.GetText("모기다! 모기가 나타났다! ... 한 마리 놓친 것 같다..."));
			
			_d.Add("spaceship.middle_y_11.popup.1", TextManager.GetText("맛은 있지만 건강은 걱정되는 과자가 한가득! 먹어도 될까?"));
			_d.Add("spaceship.middle_y_11.popup.2", TextManager.GetText("철수와 영희가 나눠먹던 속이 꽉찬 붕어빵이 쏘옥!"));
			_d.Add("spaceship.middle_y_11.popup.3", TextManager.GetText("유성길드 가입 권유 쪽지가 들어있다. 당장 가입하자! "));

			_d.Add("spaceship.top_y_11.popup.1", TextManager.GetText("쌍란에 당첨되셨군요. 축하드립니다."));
			_d.Add("spaceship.top_y_11.popup.2", TextManager.GetText("유성이가 잃어버린 줄 알았던 머리핀이 들어있었다. "));
			_d.Add("spaceship.top_y_11.popup.3", TextManager.GetText("유성이 들어있다. 함께 소원을 빌어봐요. 반드시 이루어질 테니."));
			_d.Add("spaceship.top_y_11.popup.4", TextManager.GetText("허니봤다칩이 넘친다! 끊임 없이 나와서 방을 가득 채운다! "));
			
			
			// Route j popups start at chapter 5 with the 3/3/4 layout.
			_d.Add("spaceship.bottom_j_5.popup.1", TextManager.GetText("고양이 털범벅 맛동산이 들어있다!  먹으면 목에 털이 걸릴 것 같다. "));
			_d.Add("spaceship.bottom_j_5.popup.2", TextManager.GetText("전화기가 울리기 시작했다. 발신인은 당신의 상사다."));
			_d.Add("spaceship.bottom_j_5.popup.3", TextManager.GetText("달걀 껍데기만 들어있다. 병아리가 알을 깬 흔적이라고 생각하고 싶다. "));

			_d.Add("spaceship.middle_j_5.popup.1", TextManager.GetText("5천원이 들어있었다! 허니봤다칩을 여러 개 살 수 있다!"));
			_d.Add("spaceship.middle_j_5.popup.2", TextManager.GetText("귀여운 펭귄 인형이 들어있었다. 누가 갖고 있던 건가?"));
			_d.Add("spaceship.middle_j_5.popup.3", TextManager.GetText("생초콜렛이다. 한 입 먹어보았더니....느끼하다. "));

			_d.Add("spaceship.top_j_5.popup.1", TextManager.GetText("당첨 기운이 느껴지는 복권이 들어있다. 토요일 발표가 기대된다.  "));
			_d.Add("spaceship.top_j_5.popup.2", TextManager.GetText("제희가 낙서한 종이가 들어있다. 이사님 짜증...그만 읽자."));
			_d.Add("spaceship.top_j_5.popup.3", TextManager.GetText("성과금 300% 받을 운명이 당신에게 내려짐!"));
			_d.Add("spaceship.top_j_5.popup.4", TextManager.GetText("강제희 비서 실장이 방금 내린 향긋한 커피가 들어있군요."));

			// Chapter j_6 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_j_6.popup.1", TextManager.GetText("당신에게 광합성이 필요하다는 의사의 소견서가 들어있다."));
			_d.Add("spaceship.bottom_j_6.popup.2", TextManager.GetText("하하하하하! 좀 두근거렸음? 아쉽네여ㅠㅠ"));
			_d.Add("spaceship.bottom_j_6.popup.3", TextManager.GetText("38.76% 정확한 기상청 예보가 들어있다."));
			
			_d.Add("spaceship.middle_j_6.popup.1", TextManager.GetText("강제희 비서 실장이 중학교 때 사용한 필기 노트가 들어있다. "));
			_d.Add("spaceship.middle_j_6.popup.2", TextManager.GetText("200년 된 한약이 들어있다. 먹어도 될까?"));
			_d.Add("spaceship.middle_j_6.popup.3", TextManager.GetText("예쁜 신발끈이 들어있다... 신발은 없다..."));

			_d.Add("spaceship.top_j_6.popup.1", TextManager.GetText("당신과 좀 더 많은 시간을 보내고 싶은 내 마음이 담겨있네요."));
			_d.Add("spaceship.top_j_6.popup.2", TextManager.GetText("예상치 못한 보너스가 들어있다! 운이 좋은 날이다!"));
			_d.Add("spaceship.top_j_6.popup.3", TextManager.GetText("먹신의 축복을 받았다! 오늘 당신은 뭘 먹어도 소화 100%!"));
			_d.Add("spaceship.top_j_6.popup.4", TextManager.GetText("오늘 당신의 꿈 속에 찬란한 은하수가 찾아갈 것이다!"));

			// Chapter j_7 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_j_7.popup.1", TextManager.GetText("헬륨 가스가 들어있었다. 목소리가 이상해졌땨!"));
			_d.Add("spaceship.bottom_j_7.popup.2", TextManager.GetText("김빠진 콜라가 들어있다. 미지근해서 기분이 이상하다..."));
			_d.Add("spaceship.bottom_j_7.popup.3", TextManager.GetText("램프의 요정이 나타났다! ...아랍어만 알아들을 수 있다고 한다..."));

			_d.Add("spaceship.middle_j_7.popup.1", TextManager.GetText("갑자기 피부가 촉촉해졌다! 너무 촉촉해서 손수건이 필요하다."));
			_d.Add("spaceship.middle_j_7.popup.2", TextManager.GetText("큐피드의 화살이 들어있다 *화살촉 별도 구입 요망*"));
			_d.Add("spaceship.middle_j_7.popup.3", TextManager.GetText("엘리자베스 3세 발자국 모양 쿠키가 들어있다"));

			_d.Add("spaceship.top_j_7.popup.1", TextManager.GetText("당신의 이름을 새겨넣은 유성이 들어있군요."));
			_d.Add("spaceship.top_j_7.popup.2", TextManager.GetText("이건 최상급 선물이다해, 기뻐하라해!"));
			_d.Add("spaceship.top_j_7.popup.3", TextManager.GetText("롤롤에서 가장 비싼 아이템을 받았다! 게임 내에서 유명해졌다!"));
			_d.Add("spaceship.top_j_7.popup.4", TextManager.GetText("당신 어깨를 무겁게 누르는 피로를 데려가겠다. -괴도 J-"));

			// Chapter j_8 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_j_8.popup.1", TextManager.GetText("직박구리의 지저귐이 들어있다. 볼륨이 1이다..."));
			_d.Add("spaceship.bottom_j_8.popup.2", TextManager.GetText("뚜껑 없는 보드 마카가 나왔다. 불안하다. "));
			_d.Add("spaceship.bottom_j_8.popup.3", TextManager.GetText("치아로 과자 봉지를 뜯지 말라는 경고 문구가 들어있다."));

			_d.Add("spaceship.middle_j_8.popup.1", TextManager.GetText("수메 보험에서 보낸 선물이 들어있다! 힘내세요!"));
			_d.Add("spaceship.middle_j_8.popup.2", TextManager.GetText("이건 꽝도 1등도 아니야! "));
			// This middle popup is a French phrase with a trailing space, stored as written.
			_d.Add("spaceship.middle_j_8.popup.3", TextManager.GetText("être dans la moyenne "));

			_d.Add("spaceship.top_j_8.popup.1", TextManager.GetText("'자기야, 이거 받고 내일 또 와야 해?'"));
			_d.Add("spaceship.top_j_8.popup.2", TextManager.GetText("강제희 비서 실장의 일상 체험 티켓이 들어있다. "));
			_d.Add("spaceship.top_j_8.popup.3", TextManager.GetText("제희의 사원증이 나왔다. 사진을 보니 긴장했던 것 같다."));
			_d.Add("spaceship.top_j_8.popup.4", TextManager.GetText("한주민 이사님과의 전화 인터뷰 당첨! (일정은 추후 통보)"));

			// Chapter j_9 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_j_9.popup.1", TextManager.GetText("기지개의 신 등장! 팔다리를 쭉쭉 펴보세유!"));
			_d.Add("spaceship.bottom_j_9.popup.2", TextManager.GetText("오늘도 과자를 터뜨려볼까! 뻥! 뻥이요!"));
			_d.Add("spaceship.bottom_j_9.popup.3", TextManager.GetText("또르륵... 꽝을 뽑은 자가 눈물을 흘리는 소리가 난다...."));

			_d.Add("spaceship.middle_j_9.popup.1", TextManager.GetText("자네, 다음엔 뭘 뽑을지 기대가 되는군."));
			_d.Add("spaceship.middle_j_9.popup.2", TextManager.GetText("숨겨둔 비상금이 나왔다! 만 원짜리가 들어있다. "));
			_d.Add("spaceship.middle_j_9.popup.3", TextManager.GetText("토끼풀을 엮어 만든 왕관이 나왔다."));

			_d.Add("spaceship.top_j_9.popup.1", TextManager.GetText("당신과 이 세계의 연결고리가 들어있다. "));
			_d.Add("spaceship.top_j_9.popup.2", TextManager.GetText("제희의 소장품을 받았다! 젠의 사인 팜플렛이다! "));
			_d.Add("spaceship.top_j_9.popup.3", TextManager.GetText("유성이의 성적표가 나왔다. C가 몇 개지..."));
			_d.Add("spaceship.top_j_9.popup.4", TextManager.GetText("타닥타닥, 창문을 두드리는 반가운 빗소리가."));

			// Chapter j_10 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_j_10.popup.1", TextManager.GetText("다 쓴 볼펜심이 들어있다."));
			_d.Add("spaceship.bottom_j_10.popup.2", TextManager.GetText("허니봤다칩엔 닭털페퍼!'라는 조언이 들어있다."));
			_d.Add("spaceship.bottom_j_10.popup.3", TextManager.GetText("속이 빈 포춘쿠키가 들어있다. 공허함이 느껴진다."));

			_d.Add("spaceship.middle_j_10.popup.1", TextManager.GetText("맛있어 보이는 과자다!...고추냉이 맛이었다."));
			_d.Add("spaceship.middle_j_10.popup.2", TextManager.GetText("짜잔! 이거 받을 줄 몰랐죠? 기대 이상이면 좋겠다!"));
			_d.Add("spaceship.middle_j_10.popup.3", TextManager.GetText("패스트푸드 감자튀김 무료 쿠폰이 나왔다. "));

			_d.Add("spaceship.top_j_10.popup.1", TextManager.GetText("당신과 같은 밤하늘 아래 있어서 행복하다는 제희의 메시지가 들어있다."));
			_d.Add("spaceship.top_j_10.popup.2", TextManager.GetText("V 사진전 도록이 나왔다. 사인도 되어있다!"));
			_d.Add("spaceship.top_j_10.popup.3", TextManager.GetText("적금 이자율이 증가했다! 신난다! "));
			_d.Add("spaceship.top_j_10.popup.4", TextManager.GetText("'당신을 기다리고 있습니다 - 강제희 -'"));

			// Chapter j_11 ends the j popups at 70 entries.
			_d.Add("spaceship.bottom_j_11.popup.1", TextManager.GetText("'배터리가 1퍼센트 남았습니다'"));
			_d.Add("spaceship.bottom_j_11.popup.2", TextManager.GetText("양치도구 세트를 받았다!...치약만 들어있다. "));
			_d.Add("spaceship.bottom_j_11.popup.3", TextManager.GetText("딱 한 장 남은 포스트잇이 들어있다. "));

			_d.Add("spaceship.middle_j_11.popup.1", TextManager.GetText("B+를 드리겠습니다."));
			_d.Add("spaceship.middle_j_11.popup.2", TextManager.GetText("달콤한 향이 나는 향초가 나왔다! "));
			_d.Add("spaceship.middle_j_11.popup.3", TextManager.GetText("'너무 휴대폰을 눈 가까이에 두고 있는 건 아니죠?'"));

			_d.Add("spaceship.top_j_11.popup.1", TextManager.GetText("옥션에서도 구하기 어려운 젠 굿즈가 나왔다! "));
			_d.Add("spaceship.top_j_11.popup.2", TextManager.GetText("강제희가 직접 내린 향 좋은 커피가 들어있다. "));
			_d.Add("spaceship.top_j_11.popup.3", TextManager.GetText("제희의 어린 시절 사진이 나왔다. 귀엽다!"));
			_d.Add("spaceship.top_j_11.popup.4", TextManager.GetText("예쁜 목걸이가 나왔다. 제희에게 어울릴 것 같다. "));


			// Route g popups start at chapter 5 with the 3/3/4 layout.
			_d.Add("spaceship.bottom_g_5.popup.1", TextManager.GetText("버튼이 안 눌리는 전화기가 나왔다. 통화하고 싶다..."));
			_d.Add("spaceship.bottom_g_5.popup.2", TextManager.GetText("구멍난 고무장갑이 나왔다. 장갑 안에 물이 들어온다."));
			_d.Add("spaceship.bottom_g_5.popup.3", TextManager.GetText("고가의 이어폰이 나왔다! ...하지만 오른쪽에서 소리가 나지 않는다. "));

			_d.Add("spaceship.middle_g_5.popup.1", TextManager.GetText("한 스푼의 건강함이 들어있다. "));
			_d.Add("spaceship.middle_g_5.popup.2", TextManager.GetText("반차 사용권 등장!!! "));
			_d.Add("spaceship.middle_g_5.popup.3", TextManager.GetText("유성이 만든 만두가 들어있다. 서툴지만 맛있다!"));

			_d.Add("spaceship.top_g_5.popup.1", TextManager.GetText("엘리자베스 3세 눈으로 쓰다듬기 1회 이용권이 들어있다. "));
			_d.Add("spaceship.top_g_5.popup.2", TextManager.GetText("젠이 사인 연습한 노트가 나왔다. "));
			_d.Add("spaceship.top_g_5.popup.3", TextManager.GetText("'바람결에 내 고백을 실어보내요, 레이디'"));
			_d.Add("spaceship.top_g_5.popup.4", TextManager.GetText("희귀한 C&R 휴가이용권이 나왔다!"));

			// Chapter g_6 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_g_6.popup.1", TextManager.GetText("싫어하는 사람과 2시간 동안 수다를 떨게 될 것이라는 예언이 나왔다. "));
			_d.Add("spaceship.bottom_g_6.popup.2", TextManager.GetText("흰 옷에 검은 얼룩이 튀었다. 빨래 어떻게 하지..."));
			_d.Add("spaceship.bottom_g_6.popup.3", TextManager.GetText("엘리자베스 3세의 하품이 들어있다. 야~옹..."));

			_d.Add("spaceship.middle_g_6.popup.1", TextManager.GetText("중탕한 계란찜이 들어있다. 맛있게 드세요! "));
			_d.Add("spaceship.middle_g_6.popup.2", TextManager.GetText("중학교 교복이 들어있다. 누가 입었던 걸까? "));
			_d.Add("spaceship.middle_g_6.popup.3", TextManager.GetText("기운이 솟았다! 앞으로 나아갈 수 있을 것 같다. "));

			_d.Add("spaceship.top_g_6.popup.1", TextManager.GetText("고등학교 체육복 등장! 유성의 이름표가 붙어있다. "));
			_d.Add("spaceship.top_g_6.popup.2", TextManager.GetText("젠의 담배가 나왔다. 젠의 건강을 위해 숨기자. "));
			_d.Add("spaceship.top_g_6.popup.3", TextManager.GetText("유성의 고등학교 앨범이 나왔다. "));
			_d.Add("spaceship.top_g_6.popup.4", TextManager.GetText("파도에 부서진 햇살 조각이 들어있어요."));
			
			// Chapter g_7 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_g_7.popup.1", TextManager.GetText("제희가 내린 커피 찌꺼기가 들어있다"));
			_d.Add("spaceship.bottom_g_7.popup.2", TextManager.GetText("월급이 통장을 스쳐 지나가는 소리가 들렸다. 쓸쓸하다..."));
			_d.Add("spaceship.bottom_g_7.popup.3", TextManager.GetText("주꾸미 다리가 들어있다. 생생하게 움직인다."));

			_d.Add("spaceship.middle_g_7.popup.1", TextManager.GetText("예쁜 장미꽃 한 송이가 들어있다. "));
			_d.Add("spaceship.middle_g_7.popup.2", TextManager.GetText("제희가 선물한 책갈피가 들어있다."));
			_d.Add("spaceship.middle_g_7.popup.3", TextManager.GetText("배우 젠이 쓰는 스킨 향기가 담겨있다"));

			_d.Add("spaceship.top_g_7.popup.1", TextManager.GetText("배우 젠 씨의 숨결이 담겨있습니다. 심장을 부여잡으세요!"));
			_d.Add("spaceship.top_g_7.popup.2", TextManager.GetText("분식 삼대장 등장! 떡튀순! 빠밤빰빰!"));
			_d.Add("spaceship.top_g_7.popup.3", TextManager.GetText("행복한 미소를 당신에게 - 레이디의 기사 -"));
			_d.Add("spaceship.top_g_7.popup.4", TextManager.GetText("'척추요정 등장! 기지개를 펼 시간입니다!'"));
			
			// Chapter g_8 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_g_8.popup.1", TextManager.GetText("철갑옷 등장! 입는 건 자유지만 벗는것은 그렇지 않을걸?"));
			_d.Add("spaceship.bottom_g_8.popup.2", TextManager.GetText("멍멍이의 발자국이 찍힌 식빵 한 조각이 들어있다, 멍!"));
			_d.Add("spaceship.bottom_g_8.popup.3", TextManager.GetText("닭털페퍼 한 방울이 들어있다."));

			_d.Add("spaceship.middle_g_8.popup.1", TextManager.GetText("피자맛 치약이 들어있다. 기분이 이상하다..."));
			_d.Add("spaceship.middle_g_8.popup.2", TextManager.GetText("감자튀김의 자리를 위협하는 밥튀김 등장!"));
			_d.Add("spaceship.middle_g_8.popup.3", TextManager.GetText("'환영한다, 낯선이여. 그대에게 이것을 주나니 받으시오'"));

			_d.Add("spaceship.top_g_8.popup.1", TextManager.GetText("노른자가 탱탱하게 살아있는 서니사이드업이 들어있다."));
			_d.Add("spaceship.top_g_8.popup.2", TextManager.GetText("무기 강화 성공률 100% 아이템 등장!"));
			_d.Add("spaceship.top_g_8.popup.3", TextManager.GetText("언제 어디서나 당당하게 걷는 당신을 응원합니다"));
			_d.Add("spaceship.top_g_8.popup.4", TextManager.GetText("배우 젠 님의 다리를 감쌌던 깁스가 들어있다"));
			
			// Chapter g_9 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_g_9.popup.1", TextManager.GetText("날라리야 칩이 들어있다"));
			_d.Add("spaceship.bottom_g_9.popup.2", TextManager.GetText("You will be back."));
			_d.Add("spaceship.bottom_g_9.popup.3", TextManager.GetText("계피향 첨가된 삼각김밥이 들어있다."));

			_d.Add("spaceship.middle_g_9.popup.1", TextManager.GetText("와인빛 허니봤다칩이 들어있군요!"));
			_d.Add("spaceship.middle_g_9.popup.2", TextManager.GetText("태양처럼 뜨거운 열정을 당신에게!"));
			_d.Add("spaceship.middle_g_9.popup.3", TextManager.GetText("해바라기 씨가 들어있다"));

			_d.Add("spaceship.top_g_9.popup.1", TextManager.GetText("흔들리는 당신의 마음을 붙잡을 아이템이 들어있다"));
			_d.Add("spaceship.top_g_9.popup.2", TextManager.GetText("우울한 기분을 사라지게 만드는 마법이 들어있다! 럭키!"));
			_d.Add("spaceship.top_g_9.popup.3", TextManager.GetText("젠을 묶었던 소품용 밧줄이 나왔다. 짜릿하다!"));
			_d.Add("spaceship.top_g_9.popup.4", TextManager.GetText("제주 흑돼지 꿈을 꾸게 될 거란 예언이 들어있다."));

			// Chapter g_10 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_g_10.popup.1", TextManager.GetText("과자봉지는 비닐류로 분리수거해주세요"));
			_d.Add("spaceship.bottom_g_10.popup.2", TextManager.GetText("탄산없는 콜라가 들어있다"));
			_d.Add("spaceship.bottom_g_10.popup.3", TextManager.GetText("람쥐람쥐 다람쥐가 당신의 허니봤다칩을 스틸했다!"));

			_d.Add("spaceship.middle_g_10.popup.1", TextManager.GetText("공장에서 찍어낸 젠의 브로마이드가 들어있다"));
			_d.Add("spaceship.middle_g_10.popup.2", TextManager.GetText("만 부 한정으로 깔린 한주민 이사의 경영인터뷰가 들어있다"));
			_d.Add("spaceship.middle_g_10.popup.3", TextManager.GetText("젠이 다니는 병원 정보가 들어있다. 그렇다고 찾아가진 말자!"));

			_d.Add("spaceship.top_g_10.popup.1", TextManager.GetText("수상한 테마파크 초대권이 들어있다. 가볼까?"));
			_d.Add("spaceship.top_g_10.popup.2", TextManager.GetText("오랜 친구 네임리스의 편지가 들어있다. "));
			_d.Add("spaceship.top_g_10.popup.3", TextManager.GetText("헌책방에서 발견한 희귀 도서가 들어있군요!"));
			_d.Add("spaceship.top_g_10.popup.4", TextManager.GetText("당신에 내게 오길 바라는 마음이 담겨있다"));

			// Chapter g_11 ends the g popups at 70 entries.
			_d.Add("spaceship.bottom_g_11.popup.1", TextManager.GetText("허억...허억... 정상에 오른...거친 숨소리가...담김!"));
			_d.Add("spaceship.bottom_g_11.popup.2", TextManager.GetText("스페이스 버튼이 안 눌리는 키보드가 들어있었다."));
			_d.Add("spaceship.bottom_g_11.popup.3", TextManager.GetText("식빵 테두리가 들어있다"));

			_d.Add("spaceship.middle_g_11.popup.1", TextManager.GetText("배우 젠이 출연한 뮤지컬 넘버 10초 미리듣기가 들어있다"));
			_d.Add("spaceship.middle_g_11.popup.2", TextManager.GetText("셀카 기능이 없는 최신 휴대폰이 나왔다."));
			_d.Add("spaceship.middle_g_11.popup.3", TextManager.GetText("닭털페퍼의 짝퉁, 닭털솔트가 들어있었다."));

			_d.Add("spaceship.top_g_11.popup.1", TextManager.GetText("강제희 비서실장이 추석에 썼던 족두리가 들어있다. "));
			_d.Add("spaceship.top_g_11.popup.2", TextManager.GetText("조상신의 가호가 담겨있다"));
			_d.Add("spaceship.top_g_11.popup.3", TextManager.GetText("이것은 특급 한우 세트!!! 포식할 수 있을 것 같다!"));
			_d.Add("spaceship.top_g_11.popup.4", TextManager.GetText("유성이가 만든 특제 샌드위치가 들어있다. "));

			// Route h popups start at chapter 5 with the 3/3/4 layout.
			_d.Add("spaceship.bottom_h_5.popup.1", TextManager.GetText("와인 코르크 마개가 들어있다. 와인향이 은은하게 남아있다."));
			_d.Add("spaceship.bottom_h_5.popup.2", TextManager.GetText("말라빠진 선인장의 가시가 들어있다. 아프지도 않다."));
			_d.Add("spaceship.bottom_h_5.popup.3", TextManager.GetText("십 원짜리 동전이 나왔다. "));

			_d.Add("spaceship.middle_h_5.popup.1", TextManager.GetText("C&R 10주년 기념 볼펜이 들어있다. "));
			_d.Add("spaceship.middle_h_5.popup.2", TextManager.GetText("용도를 알 수 없는 망토가 들어있다. "));
			_d.Add("spaceship.middle_h_5.popup.3", TextManager.GetText("크리스탈 워터 30일 이용권이 들어있다. "));

			_d.Add("spaceship.top_h_5.popup.1", TextManager.GetText("C&R 기밀 서류가 들어있다. 내용은...한주민의 음식 취향이다."));
			_d.Add("spaceship.top_h_5.popup.2", TextManager.GetText("절대 지워지지 않는 특급 아이라이너가 들어있다. "));
			_d.Add("spaceship.top_h_5.popup.3", TextManager.GetText("배우 젠도 쓰는 한정판 촉촉 허니 립밤이 들어있다!"));
			_d.Add("spaceship.top_h_5.popup.4", TextManager.GetText("V가 리카에게 보낸 사랑의 편지가 나왔다."));

			// Chapter h_6 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_h_6.popup.1", TextManager.GetText("팡팡파라파라팡팡팡! 누군가의 멘탈이 터지는 소리가 담겨있다."));
			_d.Add("spaceship.bottom_h_6.popup.2", TextManager.GetText("바닥이 들여다보이는 아이섀도가 들어있다."));
			_d.Add("spaceship.bottom_h_6.popup.3", TextManager.GetText("바람에 날아가는 과자봉지. 아아... 한여름밤의 꿈 같다."));

			_d.Add("spaceship.middle_h_6.popup.1", TextManager.GetText("책 속에 숨겨놨던 연애편지가 나왔다! 두근두근!"));
			_d.Add("spaceship.middle_h_6.popup.2", TextManager.GetText("당신의 마음을 차분하게 가라앉혀줄 파도 소리가 들어있다."));
			_d.Add("spaceship.middle_h_6.popup.3", TextManager.GetText("예쁜 선물 포장지가 나왔다. 포장지'만' 나왔다..."));

			_d.Add("spaceship.top_h_6.popup.1", TextManager.GetText("주민의 멋진 사무실 명패가 나왔다. "));
			_d.Add("spaceship.top_h_6.popup.2", TextManager.GetText("김유성 군이 강의실에 놓고 간 필기 노트가 들어있다."));
			_d.Add("spaceship.top_h_6.popup.3", TextManager.GetText("707 페리 1박이용권이 들어있다. 납치 당하는 건 아니겠지?"));
			_d.Add("spaceship.top_h_6.popup.4", TextManager.GetText("C&R 한주민 이사 기업특강 방청권이 들어있다."));

			// Chapter h_7 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_h_7.popup.1", TextManager.GetText("새우맛이 나는 고래모양 과자가 들어있다. 고래맛은 어떤 맛일까."));
			_d.Add("spaceship.bottom_h_7.popup.2", TextManager.GetText("한주민 이사가 돌려보낸 보고서가 들어있다. '다시 해.'"));
			_d.Add("spaceship.bottom_h_7.popup.3", TextManager.GetText("소리만 들리고 실체가 보이지 않는 모기가 들어있다."));

			_d.Add("spaceship.middle_h_7.popup.1", TextManager.GetText("엘리자베스의 목줄이 들어있다."));
			_d.Add("spaceship.middle_h_7.popup.2", TextManager.GetText("동네 맛집 지도가 들어있다"));
			_d.Add("spaceship.middle_h_7.popup.3", TextManager.GetText("'우주선이 불시착했습니다'"));

			_d.Add("spaceship.top_h_7.popup.1", TextManager.GetText("24시간 모니터를 봐도 눈이 아프지 않은 천사의 눈물이 들어있다!"));
			_d.Add("spaceship.top_h_7.popup.2", TextManager.GetText("주민의 가디건이 나왔다. 이것이 주민의 향기인가?"));
			_d.Add("spaceship.top_h_7.popup.3", TextManager.GetText("배우 젠 신작 리허설 관람권이 들어있다! "));
			_d.Add("spaceship.top_h_7.popup.4", TextManager.GetText("당신이 원하는 상대와 사랑에 빠질 확률이 UP!"));

			// Chapter h_8 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_h_8.popup.1", TextManager.GetText("누군가의 한숨이 들어있다."));
			_d.Add("spaceship.bottom_h_8.popup.2", TextManager.GetText("오른쪽 운동화 두 개가 들어있다. 그렇다면 누군가는..."));
			_d.Add("spaceship.bottom_h_8.popup.3", TextManager.GetText("고장난 C&R 출입증이 들어있다. 똑똑똑? 이사님? "));

			_d.Add("spaceship.middle_h_8.popup.1", TextManager.GetText("우주선 조종간이 나왔다. 이게 왜 여기에 있지?"));
			_d.Add("spaceship.middle_h_8.popup.2", TextManager.GetText("효과만점 각질제거 화장솜이다! 피부가 매끈해졌다. "));
			_d.Add("spaceship.middle_h_8.popup.3", TextManager.GetText("고민을 종이에 적어 날려보내라는 조언이 들어있다"));

			_d.Add("spaceship.top_h_8.popup.1", TextManager.GetText("방역업체 무료 이용권이 동봉되어 있습니다."));
			_d.Add("spaceship.top_h_8.popup.2", TextManager.GetText("오랜 친구로부터의 안부인사가 들어있다. "));
			_d.Add("spaceship.top_h_8.popup.3", TextManager.GetText("국수의 신이 뽑아낸 면발이다! 탱글탱글하다! "));
			_d.Add("spaceship.top_h_8.popup.4", TextManager.GetText("'공주님, 벌써 지치면 안돼.' -ZEN-"));

			// Chapter h_9 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_h_9.popup.1", TextManager.GetText("여긴 아무것도 없다. 왜냐하면 아무것도 없기 때문이다."));
			_d.Add("spaceship.bottom_h_9.popup.2", TextManager.GetText("아무말 대잔치에 당신을 초대합니다. "));
			_d.Add("spaceship.bottom_h_9.popup.3", TextManager.GetText("먹으면 웃음을 멈출 수 없는 버섯이 나왔다.  "));	
			
			_d.Add("spaceship.middle_h_9.popup.1", TextManager.GetText("건강에 좋은 야채주스가 들어있다. 신선해! "));
			_d.Add("spaceship.middle_h_9.popup.2", TextManager.GetText("흥겨운 삼바 리듬이 흘러나온다. 몸이 저절로 움직인다."));
			_d.Add("spaceship.middle_h_9.popup.3", TextManager.GetText("중국집에서 만든 돈까스가 들어있다. 묘한 조합이다."));
			
			_d.Add("spaceship.top_h_9.popup.1", TextManager.GetText("해달의 귀여움이 듬뿍!"));
			_d.Add("spaceship.top_h_9.popup.2", TextManager.GetText("참 잘했어요' 도장이 들어있다."));
			_d.Add("spaceship.top_h_9.popup.3", TextManager.GetText("노력하는 당신을 위한 박수갈채가 들어있다. "));
			_d.Add("spaceship.top_h_9.popup.4", TextManager.GetText("열심히 일한 당신! 이걸 받고 기운이 나길 바라요!"));

			// Chapter h_10 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_h_10.popup.1", TextManager.GetText("반쯤 녹은 눈사람이 들어있다."));
			_d.Add("spaceship.bottom_h_10.popup.2", TextManager.GetText("연결 케이블이 느슨해진 충전기가 들어있다."));
			_d.Add("spaceship.bottom_h_10.popup.3", TextManager.GetText("예쁜 우산이 들어있다!...우산살이 찢어졌네..."));

			_d.Add("spaceship.middle_h_10.popup.1", TextManager.GetText("고양이 머리띠가 들어있냐옹! "));
			_d.Add("spaceship.middle_h_10.popup.2", TextManager.GetText("파랑새가 행운을 물어다 주었다.  짹짹!"));
			_d.Add("spaceship.middle_h_10.popup.3", TextManager.GetText("노래방 15분 무료 이용권이 들어있다. "));

			_d.Add("spaceship.top_h_10.popup.1", TextManager.GetText("수달이 나타났다! 먹이를 먹는 모습을 보니 당신은 행복해졌다!"));
			_d.Add("spaceship.top_h_10.popup.2", TextManager.GetText("용도를 알 수 없는 철창 열쇠가 들어있다. "));
			_d.Add("spaceship.top_h_10.popup.3", TextManager.GetText("쪽! 누군가 당신을 향해 키스를 날렸군요!"));
			_d.Add("spaceship.top_h_10.popup.4", TextManager.GetText("주민의 고급스러운 넥타이가 들어있다. 비싸보인다."));


			// Chapter h_11 ends the h popups at 70 entries.
			_d.Add("spaceship.bottom_h_11.popup.1", TextManager.GetText("막걸리 한 잔이 나왔다. *미성년자는 마시면 안 된다* "));
			_d.Add("spaceship.bottom_h_11.popup.2", TextManager.GetText("게임 '할리바바의 황혼탐험기 '1분 체험판이 들어있다."));
			_d.Add("spaceship.bottom_h_11.popup.3", TextManager.GetText("영화제 초대권이 나왔다... 작년에 열린 행사다..."));

			_d.Add("spaceship.middle_h_11.popup.1", TextManager.GetText("알레르기 방지 마스크가 들어있다. "));
			_d.Add("spaceship.middle_h_11.popup.2", TextManager.GetText("예쁜 찻잔이 나왔다. 홍차를 마시면 좋을 것 같다. "));
			_d.Add("spaceship.middle_h_11.popup.3", TextManager.GetText("상황버섯을 우린 물이다! 몸에 좋다고 한다!"));

			_d.Add("spaceship.top_h_11.popup.1", TextManager.GetText("주민의 어린 시절 사진이다. 신이시어, 감사합니다!"));
			_d.Add("spaceship.top_h_11.popup.2", TextManager.GetText("예쁜 청첩장이 들어있다. 나도 언젠간..."));
			_d.Add("spaceship.top_h_11.popup.3", TextManager.GetText("김유성 군이 만든 아이스크림 케이크가 들어있다!"));
			_d.Add("spaceship.top_h_11.popup.4", TextManager.GetText("모기 퇴치 100%를 자랑하는 스프레이가 들어있다!"));

			// Route s popups start at chapter 5 with the 3/3/4 layout.
			_d.Add("spaceship.bottom_s_5.popup.1", TextManager.GetText("스노우돔이 나왔다! 아무리 흔들어도 반짝이가 움직이지 않는다..."));
			_d.Add("spaceship.bottom_s_5.popup.2", TextManager.GetText("7세용 그림 일기장이 들어있다"));
			_d.Add("spaceship.bottom_s_5.popup.3", TextManager.GetText("누군가 사용한 작년도 달력이 들어있다. "));

			_d.Add("spaceship.middle_s_5.popup.1", TextManager.GetText("유명한 베스트 셀러가 나왔다! 이미 갖고 있는 책이지만 기쁘다."));
			_d.Add("spaceship.middle_s_5.popup.2", TextManager.GetText("예쁜 립스틱이 나왔다. 나한테 잘 어울릴까?"));
			_d.Add("spaceship.middle_s_5.popup.3", TextManager.GetText("한 봉지에서 사탕 두 개가 나왔다! 신난다!"));

			_d.Add("spaceship.top_s_5.popup.1", TextManager.GetText("토끼 잠옷 입은 세븐신의 뒷모습 사진이 들어있다. "));
			_d.Add("spaceship.top_s_5.popup.2", TextManager.GetText("배우 젠의 데뷔 전 오디션 동영상이 들어있다. "));
			_d.Add("spaceship.top_s_5.popup.3", TextManager.GetText("시들지 않는 꽃을 당신에게 - 당신의 그 남자 -"));
			_d.Add("spaceship.top_s_5.popup.4", TextManager.GetText("산타의 선물 주머니가 나왔다! 축하합니다!"));

			// Chapter s_6 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_s_6.popup.1", TextManager.GetText("세븐신에게 패배한 해커들의 인터뷰집이 담겨있다"));
			_d.Add("spaceship.bottom_s_6.popup.2", TextManager.GetText("한 번 사용한 보풀 제거기가 들어있다"));
			_d.Add("spaceship.bottom_s_6.popup.3", TextManager.GetText("캔디 없는 캔디 케이스가 들어있다"));

			_d.Add("spaceship.middle_s_6.popup.1", TextManager.GetText("엔진이 고장난 우주선이 푸슈슉."));
			_d.Add("spaceship.middle_s_6.popup.2", TextManager.GetText("토종 벌집이 들어있다! (꿀은 달콤, 침은 조심)"));
			_d.Add("spaceship.middle_s_6.popup.3", TextManager.GetText("당신에게 사색의 시간을 선물합니다. "));

			_d.Add("spaceship.top_s_6.popup.1", TextManager.GetText("배우 젠이 즐겨먹는 붕어빵이 나왔다! 뻐끔뻐끔!"));
			_d.Add("spaceship.top_s_6.popup.2", TextManager.GetText("최상급 체리 선물 박스에 당첨되셨습니다!"));
			_d.Add("spaceship.top_s_6.popup.3", TextManager.GetText("한주민 이사가 테이스팅할 때 썼던 와인컵이 들어있다."));
			_d.Add("spaceship.top_s_6.popup.4", TextManager.GetText("세븐신의 향기가 묻어나는 후드 자켓이 들어있다!"));

			// Chapter s_7 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_s_7.popup.1", TextManager.GetText("복숭아 씨앗이 들어있다. 누가 먹고 남은 것 같다..."));
			_d.Add("spaceship.bottom_s_7.popup.2", TextManager.GetText("전원이 안 들어오는 비싼 노트북이 들어있다. "));
			_d.Add("spaceship.bottom_s_7.popup.3", TextManager.GetText("더러운 반지가 들어있다. 닦아서 쓰기엔 고민 된다."));

			_d.Add("spaceship.middle_s_7.popup.1", TextManager.GetText("고양이가 그려진 양말이 들어있다. 신기 아까워! "));
			_d.Add("spaceship.middle_s_7.popup.2", TextManager.GetText("영양만점 두부 샐러드가 들어있다! 다이어트 효과 만점!"));
			_d.Add("spaceship.middle_s_7.popup.3", TextManager.GetText("오리털이 1% 들어간 오리털 패딩이 들어있군요."));

			_d.Add("spaceship.top_s_7.popup.1", TextManager.GetText("저 먼 곳에서 당신을 지켜보고 있다는 전언이 들어있군요."));
			_d.Add("spaceship.top_s_7.popup.2", TextManager.GetText("707요원의 머리를 다듬어줄 기회를 드립니다. 어디 있는지는 모름."));
			_d.Add("spaceship.top_s_7.popup.3", TextManager.GetText("가을의 푸른 하늘 한 조각이 담겨있군요. 행복한 하루 보내길."));
			_d.Add("spaceship.top_s_7.popup.4", TextManager.GetText("시공간의 틈을 비집고 당신을 찾아온 사랑이 들어있다. "));

			// Chapter s_8 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_s_8.popup.1", TextManager.GetText("멋있는 헤드폰이 들어있다! 내 휴대폰에는 사용할 수 없다..."));
			_d.Add("spaceship.bottom_s_8.popup.2", TextManager.GetText("딱 한 번 바를 만큼의 수분크림이 들어있다."));
			_d.Add("spaceship.bottom_s_8.popup.3", TextManager.GetText("자몽 없는 자몽에이드가 나왔다."));

			_d.Add("spaceship.middle_s_8.popup.1", TextManager.GetText("신발사이즈 토익점수를 벗어난 비법이 들어있다! "));
			_d.Add("spaceship.middle_s_8.popup.2", TextManager.GetText("국내산 쌀로 만든 뻥튀기가! 뻥이요!"));
			_d.Add("spaceship.middle_s_8.popup.3", TextManager.GetText("따르릉 따르릉 네발자전거가 들어있어요~"));

			_d.Add("spaceship.top_s_8.popup.1", TextManager.GetText("당신을 유혹하는 러브송이 들어있다. 하루 종일 듣고파!"));
			_d.Add("spaceship.top_s_8.popup.2", TextManager.GetText("우주 정거장에서 판매하는 과자가 나왔다! "));
			_d.Add("spaceship.top_s_8.popup.3", TextManager.GetText("C&R 한주민 이사를 본떠 만든 봉제 인형이 들어있다! "));
			_d.Add("spaceship.top_s_8.popup.4", TextManager.GetText("배우 젠의 스파이 컨셉 화보 사진이 들어있다! "));

			// Chapter s_9 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_s_9.popup.1", TextManager.GetText("한쪽은 민소매 한쪽은 긴팔인 지킬앤하이드 셔츠가 들어있다. "));
			_d.Add("spaceship.bottom_s_9.popup.2", TextManager.GetText("사막의 추위가 들어있다. 추, 추워!"));
			_d.Add("spaceship.bottom_s_9.popup.3", TextManager.GetText("바퀴 한쪽이 빠진 의자가 들어있다."));

			_d.Add("spaceship.middle_s_9.popup.1", TextManager.GetText("녹기 시작한 아이스크림이 들어있다. "));
			_d.Add("spaceship.middle_s_9.popup.2", TextManager.GetText("락 스피릿이 들어있다. 헤드 뱅잉을 하고 싶어졌다!"));
			_d.Add("spaceship.middle_s_9.popup.3", TextManager.GetText("금반지가 들어있다!...다이아몬드 장식은 가짜라고 한다..."));

			_d.Add("spaceship.top_s_9.popup.1", TextManager.GetText("갖고 싶었던 비싼 게임기가 들어있다! "));
			_d.Add("spaceship.top_s_9.popup.2", TextManager.GetText("초고급 뷔페 식사권이 들어있다. 2인 이용권이다! "));
			_d.Add("spaceship.top_s_9.popup.3", TextManager.GetText("누구든 반하게 만드는 사랑의 묘약이 나왔다."));
			_d.Add("spaceship.top_s_9.popup.4", TextManager.GetText("한 모금만 마셔도 젊어지는 샘물이 나타났다. "));

			// Chapter s_10 repeats the 3/3/4 layout.
			_d.Add("spaceship.bottom_s_10.popup.1", TextManager.GetText("미리 우유에 말아놓은 시리얼이 들어있다"));
			_d.Add("spaceship.bottom_s_10.popup.2", TextManager.GetText("샤워기 헤드가 나왔다. 이거로 뭘 할 수 있지..."));
			_d.Add("spaceship.bottom_s_10.popup.3", TextManager.GetText("코팅이 벗겨진 프라이팬이 들어있다. 내 달걀말이ㅠㅠ"));
			
			_d.Add("spaceship.middle_s_10.popup.1", TextManager.GetText("영화 무료 티켓이 나왔다!...기한이 오늘까지다..."));
			_d.Add("spaceship.middle_s_10.popup.2", TextManager.GetText("갖고 싶던 옷이 나왔다!...한 사이즈 크다...."));
			_d.Add("spaceship.middle_s_10.popup.3", TextManager.GetText("아기 고양이 사진이 나왔다. 잘 보니 엘리자베스 3세다! "));

			_d.Add("spaceship.top_s_10.popup.1", TextManager.GetText("젠이 그리스 신 코스튬을 입은 피규어가 들어있다."));
			_d.Add("spaceship.top_s_10.popup.2", TextManager.GetText("한복입은 RFA 멤버들 단체 사진이다! 럭키!"));
			_d.Add("spaceship.top_s_10.popup.3", TextManager.GetText("강제희 비서 실장과 함께 출장가기로 했다! "));
			_d.Add("spaceship.top_s_10.popup.4", TextManager.GetText("당신을 그리는 고독한 늑대의 울음소리가 들린다. 아우~"));

			// Chapter s_11 ends the popups. With 83 common entries and 5 × 70 route entries, the
			// table holds 433 popup lines.
			_d.Add("spaceship.bottom_s_11.popup.1", TextManager.GetText("다 푼 십자말풀이 책이 나왔다. "));
			_d.Add("spaceship.bottom_s_11.popup.2", TextManager.GetText("추리 소설이 나왔다. 등장인물 이름 위에 '이 사람 범인'이라고 쓰여있다."));
			_d.Add("spaceship.bottom_s_11.popup.3", TextManager.GetText("유통기한이 3일 남은 케첩이 나왔다. 반이나 남았다..."));

			_d.Add("spaceship.middle_s_11.popup.1", TextManager.GetText("딱 반만 충전된 배터리 충전기가 들어있다. "));
			_d.Add("spaceship.middle_s_11.popup.2", TextManager.GetText("다이아몬트 펜! 이 아닌 큐빅 펜이 들어있다"));
			_d.Add("spaceship.middle_s_11.popup.3", TextManager.GetText("반 쯤 쓴 향수가 나왔다. 내 취향이긴 한데..."));

			_d.Add("spaceship.top_s_11.popup.1", TextManager.GetText("0100 1000 0110"));
			_d.Add("spaceship.top_s_11.popup.2", TextManager.GetText("고양이 로봇이 들어있다냥! 행복해지라냥!"));
			_d.Add("spaceship.top_s_11.popup.3", TextManager.GetText("세븐 홀로그램 스티커가 들어있다! "));
			_d.Add("spaceship.top_s_11.popup.4", TextManager.GetText("세븐의 안경이 나왔다. 공통점이 생겼다!"));

			// Publishing the finished table is the method's only write to `dict`, and it runs
			// after every Add has succeeded. If any Add or GetText call throws earlier, this line
			// is never reached and `dict` keeps its previous value. `_d` is local, so after this
			// assignment the new table is reachable only through `dict`.
			dict = _d;
        }
    }
}
