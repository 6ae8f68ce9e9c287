namespace MyTravelApp.MVVM {
    using System.Reflection;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings_en_GB {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings_en_GB() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MyTravelApp.MVVM.Resources.Strings.en_GB", typeof(Strings_en_GB).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string btn_assistance_call {
            get {
                return ResourceManager.GetString("btn_assistance_call", resourceCulture);
            }
        }
        
        public static string btn_info_call {
            get {
                return ResourceManager.GetString("btn_info_call", resourceCulture);
            }
        }
        
        public static string lbl_assistance_assistancerequire_confirm {
            get {
                return ResourceManager.GetString("lbl_assistance_assistancerequire_confirm", resourceCulture);
            }
        }
        
        public static string lbl_assistance_assistancerequire_title {
            get {
                return ResourceManager.GetString("lbl_assistance_assistancerequire_title", resourceCulture);
            }
        }
        
        public static string lbl_assistance_request_event {
            get {
                return ResourceManager.GetString("lbl_assistance_request_event", resourceCulture);
            }
        }
        
        public static string lbl_assistance_request_insured {
            get {
                return ResourceManager.GetString("lbl_assistance_request_insured", resourceCulture);
            }
        }
        
        public static string lbl_assistance_request_no_events {
            get {
                return ResourceManager.GetString("lbl_assistance_request_no_events", resourceCulture);
            }
        }
        
        public static string lbl_assistance_request_policy {
            get {
                return ResourceManager.GetString("lbl_assistance_request_policy", resourceCulture);
            }
        }
        
        public static string lbl_assistance_request_title {
            get {
                return ResourceManager.GetString("lbl_assistance_request_title", resourceCulture);
            }
        }
        
        public static string lbl_contacts_ass_operating_central {
            get {
                return ResourceManager.GetString("lbl_contacts_ass_operating_central", resourceCulture);
            }
        }
        
        public static string lbl_contacts_ass_request_refund {
            get {
                return ResourceManager.GetString("lbl_contacts_ass_request_refund", resourceCulture);
            }
        }
        
        public static string lbl_contacts_call_confirm {
            get {
                return ResourceManager.GetString("lbl_contacts_call_confirm", resourceCulture);
            }
        }
        
        public static string lbl_contacts_call_confirm_no {
            get {
                return ResourceManager.GetString("lbl_contacts_call_confirm_no", resourceCulture);
            }
        }
        
        public static string lbl_contacts_call_confirm_title {
            get {
                return ResourceManager.GetString("lbl_contacts_call_confirm_title", resourceCulture);
            }
        }
        
        public static string lbl_contacts_call_confirm_yes {
            get {
                return ResourceManager.GetString("lbl_contacts_call_confirm_yes", resourceCulture);
            }
        }
        
        public static string lbl_contacts_calloperation_confirm {
            get {
                return ResourceManager.GetString("lbl_contacts_calloperation_confirm", resourceCulture);
            }
        }
        
        public static string lbl_contacts_calloperation_confirm_title {
            get {
                return ResourceManager.GetString("lbl_contacts_calloperation_confirm_title", resourceCulture);
            }
        }
        
        public static string lbl_contacts_callreplay_confirm {
            get {
                return ResourceManager.GetString("lbl_contacts_callreplay_confirm", resourceCulture);
            }
        }
        
        public static string lbl_contacts_callreplay_confirm_title {
            get {
                return ResourceManager.GetString("lbl_contacts_callreplay_confirm_title", resourceCulture);
            }
        }
        
        public static string lbl_contacts_operating_central {
            get {
                return ResourceManager.GetString("lbl_contacts_operating_central", resourceCulture);
            }
        }
        
        public static string lbl_contacts_replay_confirm {
            get {
                return ResourceManager.GetString("lbl_contacts_replay_confirm", resourceCulture);
            }
        }
        
        public static string lbl_contacts_replay_confirm_no {
            get {
                return ResourceManager.GetString("lbl_contacts_replay_confirm_no", resourceCulture);
            }
        }
        
        public static string lbl_contacts_replay_confirm_title {
            get {
                return ResourceManager.GetString("lbl_contacts_replay_confirm_title", resourceCulture);
            }
        }
        
        public static string lbl_contacts_replay_confirm_yes {
            get {
                return ResourceManager.GetString("lbl_contacts_replay_confirm_yes", resourceCulture);
            }
        }
        
        public static string lbl_contacts_request_refund {
            get {
                return ResourceManager.GetString("lbl_contacts_request_refund", resourceCulture);
            }
        }
        
        public static string lbl_country_description {
            get {
                return ResourceManager.GetString("lbl_country_description", resourceCulture);
            }
        }
        
        public static string lbl_currency_converter_amount {
            get {
                return ResourceManager.GetString("lbl_currency_converter_amount", resourceCulture);
            }
        }
        
        public static string lbl_currency_converter_amount_ph {
            get {
                return ResourceManager.GetString("lbl_currency_converter_amount_ph", resourceCulture);
            }
        }
        
        public static string lbl_currency_converter_convert {
            get {
                return ResourceManager.GetString("lbl_currency_converter_convert", resourceCulture);
            }
        }
        
        public static string lbl_currency_converter_from {
            get {
                return ResourceManager.GetString("lbl_currency_converter_from", resourceCulture);
            }
        }
        
        public static string lbl_currency_converter_last_update {
            get {
                return ResourceManager.GetString("lbl_currency_converter_last_update", resourceCulture);
            }
        }
        
        public static string lbl_currency_converter_last_update_never {
            get {
                return ResourceManager.GetString("lbl_currency_converter_last_update_never", resourceCulture);
            }
        }
        
        public static string lbl_currency_converter_result {
            get {
                return ResourceManager.GetString("lbl_currency_converter_result", resourceCulture);
            }
        }
        
        public static string lbl_currency_converter_title {
            get {
                return ResourceManager.GetString("lbl_currency_converter_title", resourceCulture);
            }
        }
        
        public static string lbl_currency_converter_to {
            get {
                return ResourceManager.GetString("lbl_currency_converter_to", resourceCulture);
            }
        }
        
        public static string lbl_dialog_error_communication_msg {
            get {
                return ResourceManager.GetString("lbl_dialog_error_communication_msg", resourceCulture);
            }
        }
        
        public static string lbl_dialog_error_confirm {
            get {
                return ResourceManager.GetString("lbl_dialog_error_confirm", resourceCulture);
            }
        }
        
        public static string lbl_dialog_error_msg {
            get {
                return ResourceManager.GetString("lbl_dialog_error_msg", resourceCulture);
            }
        }
        
        public static string lbl_dialog_error_no_internet {
            get {
                return ResourceManager.GetString("lbl_dialog_error_no_internet", resourceCulture);
            }
        }
        
        public static string lbl_dialog_error_no_valid_policy_msg {
            get {
                return ResourceManager.GetString("lbl_dialog_error_no_valid_policy_msg", resourceCulture);
            }
        }
        
        public static string lbl_dialog_error_not_registered_msg {
            get {
                return ResourceManager.GetString("lbl_dialog_error_not_registered_msg", resourceCulture);
            }
        }
        
        public static string lbl_dialog_error_policy_not_found_msg {
            get {
                return ResourceManager.GetString("lbl_dialog_error_policy_not_found_msg", resourceCulture);
            }
        }
        
        public static string lbl_dialog_error_protocol_msg {
            get {
                return ResourceManager.GetString("lbl_dialog_error_protocol_msg", resourceCulture);
            }
        }
        
        public static string lbl_dialog_error_timeout_msg {
            get {
                return ResourceManager.GetString("lbl_dialog_error_timeout_msg", resourceCulture);
            }
        }
        
        public static string lbl_dialog_error_title {
            get {
                return ResourceManager.GetString("lbl_dialog_error_title", resourceCulture);
            }
        }
        
        public static string lbl_dialog_error_user_not_found_msg {
            get {
                return ResourceManager.GetString("lbl_dialog_error_user_not_found_msg", resourceCulture);
            }
        }
        
        public static string lbl_disclaimer_button_close {
            get {
                return ResourceManager.GetString("lbl_disclaimer_button_close", resourceCulture);
            }
        }
        
        public static string lbl_disclaimer_ice_numbers {
            get {
                return ResourceManager.GetString("lbl_disclaimer_ice_numbers", resourceCulture);
            }
        }
        
        public static string lbl_disclaimer_text_contacts {
            get {
                return ResourceManager.GetString("lbl_disclaimer_text_contacts", resourceCulture);
            }
        }
        
        public static string lbl_disclaimer_text_main {
            get {
                return ResourceManager.GetString("lbl_disclaimer_text_main", resourceCulture);
            }
        }
        
        public static string lbl_disclaimer_title {
            get {
                return ResourceManager.GetString("lbl_disclaimer_title", resourceCulture);
            }
        }
        
        public static string lbl_document_attachment {
            get {
                return ResourceManager.GetString("lbl_document_attachment", resourceCulture);
            }
        }
        
        public static string lbl_document_expire {
            get {
                return ResourceManager.GetString("lbl_document_expire", resourceCulture);
            }
        }
        
        public static string lbl_document_expire_title {
            get {
                return ResourceManager.GetString("lbl_document_expire_title", resourceCulture);
            }
        }
        
        public static string lbl_field_amount {
            get {
                return ResourceManager.GetString("lbl_field_amount", resourceCulture);
            }
        }
        
        public static string lbl_field_document_type {
            get {
                return ResourceManager.GetString("lbl_field_document_type", resourceCulture);
            }
        }
        
        public static string lbl_gender_female {
            get {
                return ResourceManager.GetString("lbl_gender_female", resourceCulture);
            }
        }
        
        public static string lbl_gender_male {
            get {
                return ResourceManager.GetString("lbl_gender_male", resourceCulture);
            }
        }
        
        public static string lbl_home_add_policy {
            get {
                return ResourceManager.GetString("lbl_home_add_policy", resourceCulture);
            }
        }
        
        public static string lbl_home_ass_buy_policy {
            get {
                return ResourceManager.GetString("lbl_home_ass_buy_policy", resourceCulture);
            }
        }
        
        public static string lbl_home_ass_contacts {
            get {
                return ResourceManager.GetString("lbl_home_ass_contacts", resourceCulture);
            }
        }
        
        public static string lbl_home_ass_create_profile {
            get {
                return ResourceManager.GetString("lbl_home_ass_create_profile", resourceCulture);
            }
        }
        
        public static string lbl_home_ass_my_travels {
            get {
                return ResourceManager.GetString("lbl_home_ass_my_travels", resourceCulture);
            }
        }
        
        public static string lbl_home_ass_private_area {
            get {
                return ResourceManager.GetString("lbl_home_ass_private_area", resourceCulture);
            }
        }
        
        public static string lbl_home_ass_request_assistance {
            get {
                return ResourceManager.GetString("lbl_home_ass_request_assistance", resourceCulture);
            }
        }
        
        public static string lbl_home_contacts {
            get {
                return ResourceManager.GetString("lbl_home_contacts", resourceCulture);
            }
        }
        
        public static string lbl_home_my_travels {
            get {
                return ResourceManager.GetString("lbl_home_my_travels", resourceCulture);
            }
        }
        
        public static string lbl_home_private_area {
            get {
                return ResourceManager.GetString("lbl_home_private_area", resourceCulture);
            }
        }
        
        public static string lbl_home_request_assistance {
            get {
                return ResourceManager.GetString("lbl_home_request_assistance", resourceCulture);
            }
        }
        
        public static string lbl_home_title {
            get {
                return ResourceManager.GetString("lbl_home_title", resourceCulture);
            }
        }
        
        public static string lbl_missing_email_field {
            get {
                return ResourceManager.GetString("lbl_missing_email_field", resourceCulture);
            }
        }
        
        public static string lbl_missing_email_fields {
            get {
                return ResourceManager.GetString("lbl_missing_email_fields", resourceCulture);
            }
        }
        
        public static string lbl_missing_number_field {
            get {
                return ResourceManager.GetString("lbl_missing_number_field", resourceCulture);
            }
        }
        
        public static string lbl_missing_number_fields {
            get {
                return ResourceManager.GetString("lbl_missing_number_fields", resourceCulture);
            }
        }
        
        public static string lbl_missing_phone_field {
            get {
                return ResourceManager.GetString("lbl_missing_phone_field", resourceCulture);
            }
        }
        
        public static string lbl_missing_phone_fields {
            get {
                return ResourceManager.GetString("lbl_missing_phone_fields", resourceCulture);
            }
        }
        
        public static string lbl_missing_required_field {
            get {
                return ResourceManager.GetString("lbl_missing_required_field", resourceCulture);
            }
        }
        
        public static string lbl_missing_required_fields {
            get {
                return ResourceManager.GetString("lbl_missing_required_fields", resourceCulture);
            }
        }
        
        public static string lbl_missing_required_gps_field {
            get {
                return ResourceManager.GetString("lbl_missing_required_gps_field", resourceCulture);
            }
        }
        
        public static string lbl_missing_required_gps_title {
            get {
                return ResourceManager.GetString("lbl_missing_required_gps_title", resourceCulture);
            }
        }
        
        public static string lbl_missing_required_ok {
            get {
                return ResourceManager.GetString("lbl_missing_required_ok", resourceCulture);
            }
        }
        
        public static string lbl_missing_required_title {
            get {
                return ResourceManager.GetString("lbl_missing_required_title", resourceCulture);
            }
        }
        
        public static string lbl_model_destroy {
            get {
                return ResourceManager.GetString("lbl_model_destroy", resourceCulture);
            }
        }
        
        public static string lbl_model_edit {
            get {
                return ResourceManager.GetString("lbl_model_edit", resourceCulture);
            }
        }
        
        public static string lbl_model_new {
            get {
                return ResourceManager.GetString("lbl_model_new", resourceCulture);
            }
        }
        
        public static string lbl_model_save {
            get {
                return ResourceManager.GetString("lbl_model_save", resourceCulture);
            }
        }
        
        public static string lbl_model_undo {
            get {
                return ResourceManager.GetString("lbl_model_undo", resourceCulture);
            }
        }
        
        public static string lbl_notexistpolicies_message {
            get {
                return ResourceManager.GetString("lbl_notexistpolicies_message", resourceCulture);
            }
        }
        
        public static string lbl_notexistpolicies_title {
            get {
                return ResourceManager.GetString("lbl_notexistpolicies_title", resourceCulture);
            }
        }
        
        public static string lbl_notification_dossier_message {
            get {
                return ResourceManager.GetString("lbl_notification_dossier_message", resourceCulture);
            }
        }
        
        public static string lbl_notification_dossier_title {
            get {
                return ResourceManager.GetString("lbl_notification_dossier_title", resourceCulture);
            }
        }
        
        public static string lbl_notification_received_format {
            get {
                return ResourceManager.GetString("lbl_notification_received_format", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_dateofbirth {
            get {
                return ResourceManager.GetString("lbl_policy_add_dateofbirth", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_dateofbirth_format {
            get {
                return ResourceManager.GetString("lbl_policy_add_dateofbirth_format", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_email {
            get {
                return ResourceManager.GetString("lbl_policy_add_email", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_insured_section {
            get {
                return ResourceManager.GetString("lbl_policy_add_insured_section", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_insured_section_description {
            get {
                return ResourceManager.GetString("lbl_policy_add_insured_section_description", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_name {
            get {
                return ResourceManager.GetString("lbl_policy_add_name", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_policy_number {
            get {
                return ResourceManager.GetString("lbl_policy_add_policy_number", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_policy_section {
            get {
                return ResourceManager.GetString("lbl_policy_add_policy_section", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_policy_section_description {
            get {
                return ResourceManager.GetString("lbl_policy_add_policy_section_description", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_register {
            get {
                return ResourceManager.GetString("lbl_policy_add_register", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_skip {
            get {
                return ResourceManager.GetString("lbl_policy_add_skip", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_surname {
            get {
                return ResourceManager.GetString("lbl_policy_add_surname", resourceCulture);
            }
        }
        
        public static string lbl_policy_add_title {
            get {
                return ResourceManager.GetString("lbl_policy_add_title", resourceCulture);
            }
        }
        
        public static string lbl_privacy_accept {
            get {
                return ResourceManager.GetString("lbl_privacy_accept", resourceCulture);
            }
        }
        
        public static string lbl_privacy_reject {
            get {
                return ResourceManager.GetString("lbl_privacy_reject", resourceCulture);
            }
        }
        
        public static string lbl_privacy_reject_confirm {
            get {
                return ResourceManager.GetString("lbl_privacy_reject_confirm", resourceCulture);
            }
        }
        
        public static string lbl_privacy_reject_confirm_title {
            get {
                return ResourceManager.GetString("lbl_privacy_reject_confirm_title", resourceCulture);
            }
        }
        
        public static string lbl_privacy_text {
            get {
                return ResourceManager.GetString("lbl_privacy_text", resourceCulture);
            }
        }
        
        public static string lbl_privacy_title {
            get {
                return ResourceManager.GetString("lbl_privacy_title", resourceCulture);
            }
        }
        
        public static string lbl_private_ass_my_documents {
            get {
                return ResourceManager.GetString("lbl_private_ass_my_documents", resourceCulture);
            }
        }
        
        public static string lbl_private_ass_my_emergencynumber {
            get {
                return ResourceManager.GetString("lbl_private_ass_my_emergencynumber", resourceCulture);
            }
        }
        
        public static string lbl_private_ass_my_ice_numbers {
            get {
                return ResourceManager.GetString("lbl_private_ass_my_ice_numbers", resourceCulture);
            }
        }
        
        public static string lbl_private_ass_my_medical_info {
            get {
                return ResourceManager.GetString("lbl_private_ass_my_medical_info", resourceCulture);
            }
        }
        
        public static string lbl_private_ass_my_notifications {
            get {
                return ResourceManager.GetString("lbl_private_ass_my_notifications", resourceCulture);
            }
        }
        
        public static string lbl_private_ass_my_vaccinations {
            get {
                return ResourceManager.GetString("lbl_private_ass_my_vaccinations", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents {
            get {
                return ResourceManager.GetString("lbl_private_my_documents", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_add_section {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_add_section", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_attachment {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_attachment", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_edit_section {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_edit_section", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_emission_date {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_emission_date", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_erase_confirm {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_erase_confirm", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_expiration_date {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_expiration_date", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_hint_message {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_hint_message", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_Institution {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_Institution", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_note {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_note", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_number {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_number", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_pick_attachment {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_pick_attachment", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_title {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_title", resourceCulture);
            }
        }
        
        public static string lbl_private_my_documents_type {
            get {
                return ResourceManager.GetString("lbl_private_my_documents_type", resourceCulture);
            }
        }
        
        public static string lbl_private_my_ice_numbers {
            get {
                return ResourceManager.GetString("lbl_private_my_ice_numbers", resourceCulture);
            }
        }
        
        public static string lbl_private_my_ice_numbers_erase_confirm {
            get {
                return ResourceManager.GetString("lbl_private_my_ice_numbers_erase_confirm", resourceCulture);
            }
        }
        
        public static string lbl_private_my_ice_numbers_hint_message {
            get {
                return ResourceManager.GetString("lbl_private_my_ice_numbers_hint_message", resourceCulture);
            }
        }
        
        public static string lbl_private_my_ice_numbers_title {
            get {
                return ResourceManager.GetString("lbl_private_my_ice_numbers_title", resourceCulture);
            }
        }
        
        public static string lbl_private_my_icenumber_add_section {
            get {
                return ResourceManager.GetString("lbl_private_my_icenumber_add_section", resourceCulture);
            }
        }
        
        public static string lbl_private_my_icenumber_edit_section {
            get {
                return ResourceManager.GetString("lbl_private_my_icenumber_edit_section", resourceCulture);
            }
        }
        
        public static string lbl_private_my_icenumber_info_description {
            get {
                return ResourceManager.GetString("lbl_private_my_icenumber_info_description", resourceCulture);
            }
        }
        
        public static string lbl_private_my_icenumber_info_note {
            get {
                return ResourceManager.GetString("lbl_private_my_icenumber_info_note", resourceCulture);
            }
        }
        
        public static string lbl_private_my_icenumber_info_number {
            get {
                return ResourceManager.GetString("lbl_private_my_icenumber_info_number", resourceCulture);
            }
        }
        
        public static string lbl_private_my_medical_erase_confirm {
            get {
                return ResourceManager.GetString("lbl_private_my_medical_erase_confirm", resourceCulture);
            }
        }
        
        public static string lbl_private_my_medical_info {
            get {
                return ResourceManager.GetString("lbl_private_my_medical_info", resourceCulture);
            }
        }
        
        public static string lbl_private_my_medical_info_add_section {
            get {
                return ResourceManager.GetString("lbl_private_my_medical_info_add_section", resourceCulture);
            }
        }
        
        public static string lbl_private_my_medical_info_antidote {
            get {
                return ResourceManager.GetString("lbl_private_my_medical_info_antidote", resourceCulture);
            }
        }
        
        public static string lbl_private_my_medical_info_description {
            get {
                return ResourceManager.GetString("lbl_private_my_medical_info_description", resourceCulture);
            }
        }
        
        public static string lbl_private_my_medical_info_edit_section {
            get {
                return ResourceManager.GetString("lbl_private_my_medical_info_edit_section", resourceCulture);
            }
        }
        
        public static string lbl_private_my_medical_info_hint_message {
            get {
                return ResourceManager.GetString("lbl_private_my_medical_info_hint_message", resourceCulture);
            }
        }
        
        public static string lbl_private_my_medical_info_title {
            get {
                return ResourceManager.GetString("lbl_private_my_medical_info_title", resourceCulture);
            }
        }
        
        public static string lbl_private_my_medical_info_type {
            get {
                return ResourceManager.GetString("lbl_private_my_medical_info_type", resourceCulture);
            }
        }
        
        public static string lbl_private_my_medical_info_type_hint {
            get {
                return ResourceManager.GetString("lbl_private_my_medical_info_type_hint", resourceCulture);
            }
        }
        
        public static string lbl_private_my_notifications {
            get {
                return ResourceManager.GetString("lbl_private_my_notifications", resourceCulture);
            }
        }
        
        public static string lbl_private_my_vaccinations {
            get {
                return ResourceManager.GetString("lbl_private_my_vaccinations", resourceCulture);
            }
        }
        
        public static string lbl_private_myvaccination_add_section {
            get {
                return ResourceManager.GetString("lbl_private_myvaccination_add_section", resourceCulture);
            }
        }
        
        public static string lbl_private_myvaccination_edit_section {
            get {
                return ResourceManager.GetString("lbl_private_myvaccination_edit_section", resourceCulture);
            }
        }
        
        public static string lbl_private_myvaccination_erase_confirm {
            get {
                return ResourceManager.GetString("lbl_private_myvaccination_erase_confirm", resourceCulture);
            }
        }
        
        public static string lbl_private_myvaccination_hint_message {
            get {
                return ResourceManager.GetString("lbl_private_myvaccination_hint_message", resourceCulture);
            }
        }
        
        public static string lbl_private_myvaccination_vaccination_date {
            get {
                return ResourceManager.GetString("lbl_private_myvaccination_vaccination_date", resourceCulture);
            }
        }
        
        public static string lbl_private_myvaccination_vaccination_description {
            get {
                return ResourceManager.GetString("lbl_private_myvaccination_vaccination_description", resourceCulture);
            }
        }
        
        public static string lbl_private_myvaccination_vaccination_expiration {
            get {
                return ResourceManager.GetString("lbl_private_myvaccination_vaccination_expiration", resourceCulture);
            }
        }
        
        public static string lbl_private_myvaccination_vaccination_memo {
            get {
                return ResourceManager.GetString("lbl_private_myvaccination_vaccination_memo", resourceCulture);
            }
        }
        
        public static string lbl_private_myvaccination_vaccination_note {
            get {
                return ResourceManager.GetString("lbl_private_myvaccination_vaccination_note", resourceCulture);
            }
        }
        
        public static string lbl_private_myvaccination_vaccination_title {
            get {
                return ResourceManager.GetString("lbl_private_myvaccination_vaccination_title", resourceCulture);
            }
        }
        
        public static string lbl_private_policies_hint_message {
            get {
                return ResourceManager.GetString("lbl_private_policies_hint_message", resourceCulture);
            }
        }
        
        public static string lbl_private_private_area {
            get {
                return ResourceManager.GetString("lbl_private_private_area", resourceCulture);
            }
        }
        
        public static string lbl_request_assistance_address {
            get {
                return ResourceManager.GetString("lbl_request_assistance_address", resourceCulture);
            }
        }
        
        public static string lbl_request_assistance_dossier_number {
            get {
                return ResourceManager.GetString("lbl_request_assistance_dossier_number", resourceCulture);
            }
        }
        
        public static string lbl_request_assistance_error_request {
            get {
                return ResourceManager.GetString("lbl_request_assistance_error_request", resourceCulture);
            }
        }
        
        public static string lbl_request_assistance_home_destination {
            get {
                return ResourceManager.GetString("lbl_request_assistance_home_destination", resourceCulture);
            }
        }
        
        public static string lbl_request_assistance_map_label_pin {
            get {
                return ResourceManager.GetString("lbl_request_assistance_map_label_pin", resourceCulture);
            }
        }
        
        public static string lbl_request_assistance_notes {
            get {
                return ResourceManager.GetString("lbl_request_assistance_notes", resourceCulture);
            }
        }
        
        public static string lbl_request_assistance_phone_number {
            get {
                return ResourceManager.GetString("lbl_request_assistance_phone_number", resourceCulture);
            }
        }
        
        public static string lbl_request_assistance_registration_plate {
            get {
                return ResourceManager.GetString("lbl_request_assistance_registration_plate", resourceCulture);
            }
        }
        
        public static string lbl_request_assistance_title_success {
            get {
                return ResourceManager.GetString("lbl_request_assistance_title_success", resourceCulture);
            }
        }
        
        public static string lbl_requiredfield_message {
            get {
                return ResourceManager.GetString("lbl_requiredfield_message", resourceCulture);
            }
        }
        
        public static string lbl_requiredfield_title {
            get {
                return ResourceManager.GetString("lbl_requiredfield_title", resourceCulture);
            }
        }
        
        public static string lbl_show_policy_erase_confirm {
            get {
                return ResourceManager.GetString("lbl_show_policy_erase_confirm", resourceCulture);
            }
        }
        
        public static string lbl_show_policy_expire {
            get {
                return ResourceManager.GetString("lbl_show_policy_expire", resourceCulture);
            }
        }
        
        public static string lbl_show_policy_home {
            get {
                return ResourceManager.GetString("lbl_show_policy_home", resourceCulture);
            }
        }
        
        public static string lbl_show_policy_insured {
            get {
                return ResourceManager.GetString("lbl_show_policy_insured", resourceCulture);
            }
        }
        
        public static string lbl_show_policy_insured_title {
            get {
                return ResourceManager.GetString("lbl_show_policy_insured_title", resourceCulture);
            }
        }
        
        public static string lbl_show_policy_number {
            get {
                return ResourceManager.GetString("lbl_show_policy_number", resourceCulture);
            }
        }
        
        public static string lbl_show_policy_policy {
            get {
                return ResourceManager.GetString("lbl_show_policy_policy", resourceCulture);
            }
        }
        
        public static string lbl_show_policy_title {
            get {
                return ResourceManager.GetString("lbl_show_policy_title", resourceCulture);
            }
        }
        
        public static string lbl_show_policy_validity {
            get {
                return ResourceManager.GetString("lbl_show_policy_validity", resourceCulture);
            }
        }
        
        public static string lbl_show_policy_warranties {
            get {
                return ResourceManager.GetString("lbl_show_policy_warranties", resourceCulture);
            }
        }
        
        public static string lbl_show_policy_warranty_title {
            get {
                return ResourceManager.GetString("lbl_show_policy_warranty_title", resourceCulture);
            }
        }
        
        public static string lbl_toolbar_edit {
            get {
                return ResourceManager.GetString("lbl_toolbar_edit", resourceCulture);
            }
        }
        
        public static string lbl_travel_description {
            get {
                return ResourceManager.GetString("lbl_travel_description", resourceCulture);
            }
        }
        
        public static string lbl_travels_add_section {
            get {
                return ResourceManager.GetString("lbl_travels_add_section", resourceCulture);
            }
        }
        
        public static string lbl_travels_add_travel {
            get {
                return ResourceManager.GetString("lbl_travels_add_travel", resourceCulture);
            }
        }
        
        public static string lbl_travels_ass_currency_converter {
            get {
                return ResourceManager.GetString("lbl_travels_ass_currency_converter", resourceCulture);
            }
        }
        
        public static string lbl_travels_ass_embassysearch {
            get {
                return ResourceManager.GetString("lbl_travels_ass_embassysearch", resourceCulture);
            }
        }
        
        public static string lbl_travels_ass_notifications {
            get {
                return ResourceManager.GetString("lbl_travels_ass_notifications", resourceCulture);
            }
        }
        
        public static string lbl_travels_ass_travels_list {
            get {
                return ResourceManager.GetString("lbl_travels_ass_travels_list", resourceCulture);
            }
        }
        
        public static string lbl_travels_currency_converter {
            get {
                return ResourceManager.GetString("lbl_travels_currency_converter", resourceCulture);
            }
        }
        
        public static string lbl_travels_currency_converter_title {
            get {
                return ResourceManager.GetString("lbl_travels_currency_converter_title", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_add_excursion {
            get {
                return ResourceManager.GetString("lbl_travels_detail_add_excursion", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_add_hotel {
            get {
                return ResourceManager.GetString("lbl_travels_detail_add_hotel", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_add_transport {
            get {
                return ResourceManager.GetString("lbl_travels_detail_add_transport", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_excursion {
            get {
                return ResourceManager.GetString("lbl_travels_detail_excursion", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_excursion_arrival_date {
            get {
                return ResourceManager.GetString("lbl_travels_detail_excursion_arrival_date", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_excursion_arrival_place {
            get {
                return ResourceManager.GetString("lbl_travels_detail_excursion_arrival_place", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_excursion_departure_date {
            get {
                return ResourceManager.GetString("lbl_travels_detail_excursion_departure_date", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_excursion_departure_place {
            get {
                return ResourceManager.GetString("lbl_travels_detail_excursion_departure_place", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_excursion_email {
            get {
                return ResourceManager.GetString("lbl_travels_detail_excursion_email", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_excursion_phone {
            get {
                return ResourceManager.GetString("lbl_travels_detail_excursion_phone", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_excursion_voucher {
            get {
                return ResourceManager.GetString("lbl_travels_detail_excursion_voucher", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_excursion_website {
            get {
                return ResourceManager.GetString("lbl_travels_detail_excursion_website", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_excursions {
            get {
                return ResourceManager.GetString("lbl_travels_detail_excursions", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_hotel_address {
            get {
                return ResourceManager.GetString("lbl_travels_detail_hotel_address", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_hotel_checkin {
            get {
                return ResourceManager.GetString("lbl_travels_detail_hotel_checkin", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_hotel_checkout {
            get {
                return ResourceManager.GetString("lbl_travels_detail_hotel_checkout", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_hotel_email {
            get {
                return ResourceManager.GetString("lbl_travels_detail_hotel_email", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_hotel_name {
            get {
                return ResourceManager.GetString("lbl_travels_detail_hotel_name", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_hotel_notes {
            get {
                return ResourceManager.GetString("lbl_travels_detail_hotel_notes", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_hotel_phone {
            get {
                return ResourceManager.GetString("lbl_travels_detail_hotel_phone", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_hotel_url {
            get {
                return ResourceManager.GetString("lbl_travels_detail_hotel_url", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_transport {
            get {
                return ResourceManager.GetString("lbl_travels_detail_transport", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_transport_arrival_date {
            get {
                return ResourceManager.GetString("lbl_travels_detail_transport_arrival_date", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_transport_arrival_place {
            get {
                return ResourceManager.GetString("lbl_travels_detail_transport_arrival_place", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_transport_departure_place {
            get {
                return ResourceManager.GetString("lbl_travels_detail_transport_departure_place", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_transport_email {
            get {
                return ResourceManager.GetString("lbl_travels_detail_transport_email", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_transport_note {
            get {
                return ResourceManager.GetString("lbl_travels_detail_transport_note", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_transport_phone {
            get {
                return ResourceManager.GetString("lbl_travels_detail_transport_phone", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_transport_voucher {
            get {
                return ResourceManager.GetString("lbl_travels_detail_transport_voucher", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_transport_website {
            get {
                return ResourceManager.GetString("lbl_travels_detail_transport_website", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_transports {
            get {
                return ResourceManager.GetString("lbl_travels_detail_transports", resourceCulture);
            }
        }
        
        public static string lbl_travels_detail_trasnport_departure_date {
            get {
                return ResourceManager.GetString("lbl_travels_detail_trasnport_departure_date", resourceCulture);
            }
        }
        
        public static string lbl_travels_embassy_contacts {
            get {
                return ResourceManager.GetString("lbl_travels_embassy_contacts", resourceCulture);
            }
        }
        
        public static string lbl_travels_embassy_country {
            get {
                return ResourceManager.GetString("lbl_travels_embassy_country", resourceCulture);
            }
        }
        
        public static string lbl_travels_embassy_dpmission {
            get {
                return ResourceManager.GetString("lbl_travels_embassy_dpmission", resourceCulture);
            }
        }
        
        public static string lbl_travels_emergencynumbers_title {
            get {
                return ResourceManager.GetString("lbl_travels_emergencynumbers_title", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_add_section {
            get {
                return ResourceManager.GetString("lbl_travels_location_add_section", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_address {
            get {
                return ResourceManager.GetString("lbl_travels_location_address", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_description {
            get {
                return ResourceManager.GetString("lbl_travels_location_description", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_edit_section {
            get {
                return ResourceManager.GetString("lbl_travels_location_edit_section", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_email {
            get {
                return ResourceManager.GetString("lbl_travels_location_email", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_erase_confirm {
            get {
                return ResourceManager.GetString("lbl_travels_location_erase_confirm", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_excursion_erase_confirm {
            get {
                return ResourceManager.GetString("lbl_travels_location_excursion_erase_confirm", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_hotel {
            get {
                return ResourceManager.GetString("lbl_travels_location_hotel", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_hotel_erase_confirm {
            get {
                return ResourceManager.GetString("lbl_travels_location_hotel_erase_confirm", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_note {
            get {
                return ResourceManager.GetString("lbl_travels_location_note", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_phone {
            get {
                return ResourceManager.GetString("lbl_travels_location_phone", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_save_error {
            get {
                return ResourceManager.GetString("lbl_travels_location_save_error", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_transport_erase_confirm {
            get {
                return ResourceManager.GetString("lbl_travels_location_transport_erase_confirm", resourceCulture);
            }
        }
        
        public static string lbl_travels_location_url {
            get {
                return ResourceManager.GetString("lbl_travels_location_url", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_policies_title {
            get {
                return ResourceManager.GetString("lbl_travels_my_policies_title", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_travels {
            get {
                return ResourceManager.GetString("lbl_travels_my_travels", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_travels_checklist {
            get {
                return ResourceManager.GetString("lbl_travels_my_travels_checklist", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_travels_checklist_hint_message {
            get {
                return ResourceManager.GetString("lbl_travels_my_travels_checklist_hint_message", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_travels_embassysearch {
            get {
                return ResourceManager.GetString("lbl_travels_my_travels_embassysearch", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_travels_emergencynumber {
            get {
                return ResourceManager.GetString("lbl_travels_my_travels_emergencynumber", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_travels_erase_confirm {
            get {
                return ResourceManager.GetString("lbl_travels_my_travels_erase_confirm", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_travels_notification_message {
            get {
                return ResourceManager.GetString("lbl_travels_my_travels_notification_message", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_travels_notification_received {
            get {
                return ResourceManager.GetString("lbl_travels_my_travels_notification_received", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_travels_notification_title {
            get {
                return ResourceManager.GetString("lbl_travels_my_travels_notification_title", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_travels_place {
            get {
                return ResourceManager.GetString("lbl_travels_my_travels_place", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_travels_useful_infos {
            get {
                return ResourceManager.GetString("lbl_travels_my_travels_useful_infos", resourceCulture);
            }
        }
        
        public static string lbl_travels_my_travels_vaccinations {
            get {
                return ResourceManager.GetString("lbl_travels_my_travels_vaccinations", resourceCulture);
            }
        }
        
        public static string lbl_travels_notifications {
            get {
                return ResourceManager.GetString("lbl_travels_notifications", resourceCulture);
            }
        }
        
        public static string lbl_travels_travel_title {
            get {
                return ResourceManager.GetString("lbl_travels_travel_title", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_ass_my_policies {
            get {
                return ResourceManager.GetString("lbl_travels_travels_ass_my_policies", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_checklist_add_section {
            get {
                return ResourceManager.GetString("lbl_travels_travels_checklist_add_section", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_checklist_description {
            get {
                return ResourceManager.GetString("lbl_travels_travels_checklist_description", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_checklist_edit_section {
            get {
                return ResourceManager.GetString("lbl_travels_travels_checklist_edit_section", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_checklist_erase_confirm {
            get {
                return ResourceManager.GetString("lbl_travels_travels_checklist_erase_confirm", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_checklist_item_erase_confirm {
            get {
                return ResourceManager.GetString("lbl_travels_travels_checklist_item_erase_confirm", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_checklist_show {
            get {
                return ResourceManager.GetString("lbl_travels_travels_checklist_show", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_checklist_show_hint_message {
            get {
                return ResourceManager.GetString("lbl_travels_travels_checklist_show_hint_message", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_hint_message {
            get {
                return ResourceManager.GetString("lbl_travels_travels_hint_message", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_list {
            get {
                return ResourceManager.GetString("lbl_travels_travels_list", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_list_item_add_section {
            get {
                return ResourceManager.GetString("lbl_travels_travels_list_item_add_section", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_list_item_description {
            get {
                return ResourceManager.GetString("lbl_travels_travels_list_item_description", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_list_item_edit_section {
            get {
                return ResourceManager.GetString("lbl_travels_travels_list_item_edit_section", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_list_title {
            get {
                return ResourceManager.GetString("lbl_travels_travels_list_title", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_locations_hint_message {
            get {
                return ResourceManager.GetString("lbl_travels_travels_locations_hint_message", resourceCulture);
            }
        }
        
        public static string lbl_travels_travels_my_policies {
            get {
                return ResourceManager.GetString("lbl_travels_travels_my_policies", resourceCulture);
            }
        }
        
        public static string lbl_travels_vaccinations_title {
            get {
                return ResourceManager.GetString("lbl_travels_vaccinations_title", resourceCulture);
            }
        }
        
        public static string lbl_user_add_insured_section {
            get {
                return ResourceManager.GetString("lbl_user_add_insured_section", resourceCulture);
            }
        }
        
        public static string lbl_user_add_insured_section_description {
            get {
                return ResourceManager.GetString("lbl_user_add_insured_section_description", resourceCulture);
            }
        }
        
        public static string lbl_user_add_policy_section {
            get {
                return ResourceManager.GetString("lbl_user_add_policy_section", resourceCulture);
            }
        }
        
        public static string lbl_user_add_policy_section_description {
            get {
                return ResourceManager.GetString("lbl_user_add_policy_section_description", resourceCulture);
            }
        }
        
        public static string lbl_user_add_user_section {
            get {
                return ResourceManager.GetString("lbl_user_add_user_section", resourceCulture);
            }
        }
        
        public static string lbl_user_email {
            get {
                return ResourceManager.GetString("lbl_user_email", resourceCulture);
            }
        }
        
        public static string lbl_user_gender {
            get {
                return ResourceManager.GetString("lbl_user_gender", resourceCulture);
            }
        }
        
        public static string lbl_user_name {
            get {
                return ResourceManager.GetString("lbl_user_name", resourceCulture);
            }
        }
        
        public static string lbl_user_policy {
            get {
                return ResourceManager.GetString("lbl_user_policy", resourceCulture);
            }
        }
        
        public static string lbl_user_surname {
            get {
                return ResourceManager.GetString("lbl_user_surname", resourceCulture);
            }
        }
        
        public static string lbl_userreg_call_confirm_no {
            get {
                return ResourceManager.GetString("lbl_userreg_call_confirm_no", resourceCulture);
            }
        }
        
        public static string lbl_userreg_call_confirm_title {
            get {
                return ResourceManager.GetString("lbl_userreg_call_confirm_title", resourceCulture);
            }
        }
        
        public static string lbl_userreg_call_confirm_yes {
            get {
                return ResourceManager.GetString("lbl_userreg_call_confirm_yes", resourceCulture);
            }
        }
        
        public static string lbl_userreg_emerg_call_confirm {
            get {
                return ResourceManager.GetString("lbl_userreg_emerg_call_confirm", resourceCulture);
            }
        }
        
        public static string lbl_userreg_info_call_confirm {
            get {
                return ResourceManager.GetString("lbl_userreg_info_call_confirm", resourceCulture);
            }
        }
    }
}
