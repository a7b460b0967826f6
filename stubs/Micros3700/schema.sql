-- Stands for the Oracle Micros 3700 database (SQL Anywhere, schema "micros") that the Micros 3700
-- connector (Micross3700ConnectedService) reads over ODBC: the tables of Micros3700ProxyMenuIntegration's export list, with
-- the columns Micros3700MenuMapper and the item-86 query read. Tables the connector only copies
-- (never maps) keep a key, an object number and a name. Run by setup-db.sh as the "micros" user.
create schema micros;
set search_path = micros;

create table mi_def (mi_seq integer primary key, obj_num integer not null, name_1 varchar(20), name_2 varchar(20),
  maj_grp_seq integer, fam_grp_seq integer, mi_type_seq integer, cond_grp_mem_seq integer, cond_req integer,
  cond_allowed integer, ob_mi31_chk_mi_avail char(1) default 'F', ob_mi32_out_of_mi char(1) default 'F');
create table mi_status (mi_seq integer primary key, available_count integer);
create table mi_price_def (mi_price_seq integer primary key, mi_seq integer not null, price_grp_seq integer,
  preset_amt_1 numeric(12,2), preset_amt_2 numeric(12,2), preset_amt_3 numeric(12,2), preset_amt_4 numeric(12,2));
create table mi_grp_def (mi_grp_seq integer primary key, obj_num integer, name varchar(20));
create table fam_grp_def (fam_grp_seq integer primary key, obj_num integer, name varchar(20));
create table maj_grp_def (maj_grp_seq integer primary key, obj_num integer, name varchar(20));
create table mlvl_class_def (mlvl_class_seq integer primary key, obj_num integer, name varchar(20));
create table cond_grp_def (cond_grp_seq integer primary key, name varchar(20), descriptor varchar(20));
create table cond_grp_sel_def (cond_grp_sel_seq integer primary key, obj_num integer, name varchar(20));
create table cond_grp_sel_ext_def (cond_grp_sel_ext_seq integer primary key, cond_grp_sel_seq integer not null,
  cond_grp_seq integer not null, min_val integer default 0, max_val integer default 0, threshold_1 integer);
create table order_type_def (order_type_seq integer primary key, obj_num integer, name varchar(20));
create table tmed_def (tmed_seq integer primary key, obj_num integer, name varchar(20));
create table dsvc_def (dsvc_seq integer primary key, obj_num integer, name varchar(20), type char(1));
create table dsvc_slu_def (dsvc_slu_seq integer primary key, obj_num integer, name varchar(20));
create table combo_grp_def (combo_grp_seq integer primary key, obj_num integer, name varchar(20));
create table combo_def (combo_seq integer primary key, obj_num integer, name varchar(20));
create table combo_menu_item_def (combo_menu_item_seq integer primary key, combo_seq integer, mi_seq integer);
create table combo_side_def (combo_side_seq integer primary key, combo_seq integer, combo_grp_seq integer);
create table mi_combo_price_def (mi_combo_price_seq integer primary key, mi_seq integer, combo_grp_seq integer, price numeric(12,2));
create table mi_type_class_def (mi_type_seq integer primary key, obj_num integer, name varchar(20));
create table combo_grp_ext_def (combo_grp_ext_seq integer primary key, combo_grp_seq integer, mi_seq integer);
create table price_grp_def (price_grp_seq integer primary key, obj_num integer, name varchar(20));
create table price_tier_def (price_tier_seq integer primary key, obj_num integer, name varchar(20));
create table price_grp_status (price_grp_seq integer primary key, active char(1) default 'T');
create table em_pending_price_change_log (log_seq integer primary key, mi_seq integer, new_price numeric(12,2), effective_date timestamp);
create table menu_panel_price_lvl_def (menu_panel_price_lvl_seq integer primary key, name varchar(20));

-- One membership flag ('T'/'F') per condiment group 1..256.
create table cond_grp_mem_def (cond_grp_mem_seq integer primary key, obj_num integer, name varchar(20),
  ob_cond_grp_01_mem char(1) default 'F', ob_cond_grp_02_mem char(1) default 'F', ob_cond_grp_03_mem char(1) default 'F', ob_cond_grp_04_mem char(1) default 'F',
  ob_cond_grp_05_mem char(1) default 'F', ob_cond_grp_06_mem char(1) default 'F', ob_cond_grp_07_mem char(1) default 'F', ob_cond_grp_08_mem char(1) default 'F',
  ob_cond_grp_09_mem char(1) default 'F', ob_cond_grp_10_mem char(1) default 'F', ob_cond_grp_11_mem char(1) default 'F', ob_cond_grp_12_mem char(1) default 'F',
  ob_cond_grp_13_mem char(1) default 'F', ob_cond_grp_14_mem char(1) default 'F', ob_cond_grp_15_mem char(1) default 'F', ob_cond_grp_16_mem char(1) default 'F',
  ob_cond_grp_17_mem char(1) default 'F', ob_cond_grp_18_mem char(1) default 'F', ob_cond_grp_19_mem char(1) default 'F', ob_cond_grp_20_mem char(1) default 'F',
  ob_cond_grp_21_mem char(1) default 'F', ob_cond_grp_22_mem char(1) default 'F', ob_cond_grp_23_mem char(1) default 'F', ob_cond_grp_24_mem char(1) default 'F',
  ob_cond_grp_25_mem char(1) default 'F', ob_cond_grp_26_mem char(1) default 'F', ob_cond_grp_27_mem char(1) default 'F', ob_cond_grp_28_mem char(1) default 'F',
  ob_cond_grp_29_mem char(1) default 'F', ob_cond_grp_30_mem char(1) default 'F', ob_cond_grp_31_mem char(1) default 'F', ob_cond_grp_32_mem char(1) default 'F',
  ob_cond_grp_33_mem char(1) default 'F', ob_cond_grp_34_mem char(1) default 'F', ob_cond_grp_35_mem char(1) default 'F', ob_cond_grp_36_mem char(1) default 'F',
  ob_cond_grp_37_mem char(1) default 'F', ob_cond_grp_38_mem char(1) default 'F', ob_cond_grp_39_mem char(1) default 'F', ob_cond_grp_40_mem char(1) default 'F',
  ob_cond_grp_41_mem char(1) default 'F', ob_cond_grp_42_mem char(1) default 'F', ob_cond_grp_43_mem char(1) default 'F', ob_cond_grp_44_mem char(1) default 'F',
  ob_cond_grp_45_mem char(1) default 'F', ob_cond_grp_46_mem char(1) default 'F', ob_cond_grp_47_mem char(1) default 'F', ob_cond_grp_48_mem char(1) default 'F',
  ob_cond_grp_49_mem char(1) default 'F', ob_cond_grp_50_mem char(1) default 'F', ob_cond_grp_51_mem char(1) default 'F', ob_cond_grp_52_mem char(1) default 'F',
  ob_cond_grp_53_mem char(1) default 'F', ob_cond_grp_54_mem char(1) default 'F', ob_cond_grp_55_mem char(1) default 'F', ob_cond_grp_56_mem char(1) default 'F',
  ob_cond_grp_57_mem char(1) default 'F', ob_cond_grp_58_mem char(1) default 'F', ob_cond_grp_59_mem char(1) default 'F', ob_cond_grp_60_mem char(1) default 'F',
  ob_cond_grp_61_mem char(1) default 'F', ob_cond_grp_62_mem char(1) default 'F', ob_cond_grp_63_mem char(1) default 'F', ob_cond_grp_64_mem char(1) default 'F',
  ob_cond_grp_65_mem char(1) default 'F', ob_cond_grp_66_mem char(1) default 'F', ob_cond_grp_67_mem char(1) default 'F', ob_cond_grp_68_mem char(1) default 'F',
  ob_cond_grp_69_mem char(1) default 'F', ob_cond_grp_70_mem char(1) default 'F', ob_cond_grp_71_mem char(1) default 'F', ob_cond_grp_72_mem char(1) default 'F',
  ob_cond_grp_73_mem char(1) default 'F', ob_cond_grp_74_mem char(1) default 'F', ob_cond_grp_75_mem char(1) default 'F', ob_cond_grp_76_mem char(1) default 'F',
  ob_cond_grp_77_mem char(1) default 'F', ob_cond_grp_78_mem char(1) default 'F', ob_cond_grp_79_mem char(1) default 'F', ob_cond_grp_80_mem char(1) default 'F',
  ob_cond_grp_81_mem char(1) default 'F', ob_cond_grp_82_mem char(1) default 'F', ob_cond_grp_83_mem char(1) default 'F', ob_cond_grp_84_mem char(1) default 'F',
  ob_cond_grp_85_mem char(1) default 'F', ob_cond_grp_86_mem char(1) default 'F', ob_cond_grp_87_mem char(1) default 'F', ob_cond_grp_88_mem char(1) default 'F',
  ob_cond_grp_89_mem char(1) default 'F', ob_cond_grp_90_mem char(1) default 'F', ob_cond_grp_91_mem char(1) default 'F', ob_cond_grp_92_mem char(1) default 'F',
  ob_cond_grp_93_mem char(1) default 'F', ob_cond_grp_94_mem char(1) default 'F', ob_cond_grp_95_mem char(1) default 'F', ob_cond_grp_96_mem char(1) default 'F',
  ob_cond_grp_97_mem char(1) default 'F', ob_cond_grp_98_mem char(1) default 'F', ob_cond_grp_99_mem char(1) default 'F', ob_cond_grp_100_mem char(1) default 'F',
  ob_cond_grp_101_mem char(1) default 'F', ob_cond_grp_102_mem char(1) default 'F', ob_cond_grp_103_mem char(1) default 'F', ob_cond_grp_104_mem char(1) default 'F',
  ob_cond_grp_105_mem char(1) default 'F', ob_cond_grp_106_mem char(1) default 'F', ob_cond_grp_107_mem char(1) default 'F', ob_cond_grp_108_mem char(1) default 'F',
  ob_cond_grp_109_mem char(1) default 'F', ob_cond_grp_110_mem char(1) default 'F', ob_cond_grp_111_mem char(1) default 'F', ob_cond_grp_112_mem char(1) default 'F',
  ob_cond_grp_113_mem char(1) default 'F', ob_cond_grp_114_mem char(1) default 'F', ob_cond_grp_115_mem char(1) default 'F', ob_cond_grp_116_mem char(1) default 'F',
  ob_cond_grp_117_mem char(1) default 'F', ob_cond_grp_118_mem char(1) default 'F', ob_cond_grp_119_mem char(1) default 'F', ob_cond_grp_120_mem char(1) default 'F',
  ob_cond_grp_121_mem char(1) default 'F', ob_cond_grp_122_mem char(1) default 'F', ob_cond_grp_123_mem char(1) default 'F', ob_cond_grp_124_mem char(1) default 'F',
  ob_cond_grp_125_mem char(1) default 'F', ob_cond_grp_126_mem char(1) default 'F', ob_cond_grp_127_mem char(1) default 'F', ob_cond_grp_128_mem char(1) default 'F',
  ob_cond_grp_129_mem char(1) default 'F', ob_cond_grp_130_mem char(1) default 'F', ob_cond_grp_131_mem char(1) default 'F', ob_cond_grp_132_mem char(1) default 'F',
  ob_cond_grp_133_mem char(1) default 'F', ob_cond_grp_134_mem char(1) default 'F', ob_cond_grp_135_mem char(1) default 'F', ob_cond_grp_136_mem char(1) default 'F',
  ob_cond_grp_137_mem char(1) default 'F', ob_cond_grp_138_mem char(1) default 'F', ob_cond_grp_139_mem char(1) default 'F', ob_cond_grp_140_mem char(1) default 'F',
  ob_cond_grp_141_mem char(1) default 'F', ob_cond_grp_142_mem char(1) default 'F', ob_cond_grp_143_mem char(1) default 'F', ob_cond_grp_144_mem char(1) default 'F',
  ob_cond_grp_145_mem char(1) default 'F', ob_cond_grp_146_mem char(1) default 'F', ob_cond_grp_147_mem char(1) default 'F', ob_cond_grp_148_mem char(1) default 'F',
  ob_cond_grp_149_mem char(1) default 'F', ob_cond_grp_150_mem char(1) default 'F', ob_cond_grp_151_mem char(1) default 'F', ob_cond_grp_152_mem char(1) default 'F',
  ob_cond_grp_153_mem char(1) default 'F', ob_cond_grp_154_mem char(1) default 'F', ob_cond_grp_155_mem char(1) default 'F', ob_cond_grp_156_mem char(1) default 'F',
  ob_cond_grp_157_mem char(1) default 'F', ob_cond_grp_158_mem char(1) default 'F', ob_cond_grp_159_mem char(1) default 'F', ob_cond_grp_160_mem char(1) default 'F',
  ob_cond_grp_161_mem char(1) default 'F', ob_cond_grp_162_mem char(1) default 'F', ob_cond_grp_163_mem char(1) default 'F', ob_cond_grp_164_mem char(1) default 'F',
  ob_cond_grp_165_mem char(1) default 'F', ob_cond_grp_166_mem char(1) default 'F', ob_cond_grp_167_mem char(1) default 'F', ob_cond_grp_168_mem char(1) default 'F',
  ob_cond_grp_169_mem char(1) default 'F', ob_cond_grp_170_mem char(1) default 'F', ob_cond_grp_171_mem char(1) default 'F', ob_cond_grp_172_mem char(1) default 'F',
  ob_cond_grp_173_mem char(1) default 'F', ob_cond_grp_174_mem char(1) default 'F', ob_cond_grp_175_mem char(1) default 'F', ob_cond_grp_176_mem char(1) default 'F',
  ob_cond_grp_177_mem char(1) default 'F', ob_cond_grp_178_mem char(1) default 'F', ob_cond_grp_179_mem char(1) default 'F', ob_cond_grp_180_mem char(1) default 'F',
  ob_cond_grp_181_mem char(1) default 'F', ob_cond_grp_182_mem char(1) default 'F', ob_cond_grp_183_mem char(1) default 'F', ob_cond_grp_184_mem char(1) default 'F',
  ob_cond_grp_185_mem char(1) default 'F', ob_cond_grp_186_mem char(1) default 'F', ob_cond_grp_187_mem char(1) default 'F', ob_cond_grp_188_mem char(1) default 'F',
  ob_cond_grp_189_mem char(1) default 'F', ob_cond_grp_190_mem char(1) default 'F', ob_cond_grp_191_mem char(1) default 'F', ob_cond_grp_192_mem char(1) default 'F',
  ob_cond_grp_193_mem char(1) default 'F', ob_cond_grp_194_mem char(1) default 'F', ob_cond_grp_195_mem char(1) default 'F', ob_cond_grp_196_mem char(1) default 'F',
  ob_cond_grp_197_mem char(1) default 'F', ob_cond_grp_198_mem char(1) default 'F', ob_cond_grp_199_mem char(1) default 'F', ob_cond_grp_200_mem char(1) default 'F',
  ob_cond_grp_201_mem char(1) default 'F', ob_cond_grp_202_mem char(1) default 'F', ob_cond_grp_203_mem char(1) default 'F', ob_cond_grp_204_mem char(1) default 'F',
  ob_cond_grp_205_mem char(1) default 'F', ob_cond_grp_206_mem char(1) default 'F', ob_cond_grp_207_mem char(1) default 'F', ob_cond_grp_208_mem char(1) default 'F',
  ob_cond_grp_209_mem char(1) default 'F', ob_cond_grp_210_mem char(1) default 'F', ob_cond_grp_211_mem char(1) default 'F', ob_cond_grp_212_mem char(1) default 'F',
  ob_cond_grp_213_mem char(1) default 'F', ob_cond_grp_214_mem char(1) default 'F', ob_cond_grp_215_mem char(1) default 'F', ob_cond_grp_216_mem char(1) default 'F',
  ob_cond_grp_217_mem char(1) default 'F', ob_cond_grp_218_mem char(1) default 'F', ob_cond_grp_219_mem char(1) default 'F', ob_cond_grp_220_mem char(1) default 'F',
  ob_cond_grp_221_mem char(1) default 'F', ob_cond_grp_222_mem char(1) default 'F', ob_cond_grp_223_mem char(1) default 'F', ob_cond_grp_224_mem char(1) default 'F',
  ob_cond_grp_225_mem char(1) default 'F', ob_cond_grp_226_mem char(1) default 'F', ob_cond_grp_227_mem char(1) default 'F', ob_cond_grp_228_mem char(1) default 'F',
  ob_cond_grp_229_mem char(1) default 'F', ob_cond_grp_230_mem char(1) default 'F', ob_cond_grp_231_mem char(1) default 'F', ob_cond_grp_232_mem char(1) default 'F',
  ob_cond_grp_233_mem char(1) default 'F', ob_cond_grp_234_mem char(1) default 'F', ob_cond_grp_235_mem char(1) default 'F', ob_cond_grp_236_mem char(1) default 'F',
  ob_cond_grp_237_mem char(1) default 'F', ob_cond_grp_238_mem char(1) default 'F', ob_cond_grp_239_mem char(1) default 'F', ob_cond_grp_240_mem char(1) default 'F',
  ob_cond_grp_241_mem char(1) default 'F', ob_cond_grp_242_mem char(1) default 'F', ob_cond_grp_243_mem char(1) default 'F', ob_cond_grp_244_mem char(1) default 'F',
  ob_cond_grp_245_mem char(1) default 'F', ob_cond_grp_246_mem char(1) default 'F', ob_cond_grp_247_mem char(1) default 'F', ob_cond_grp_248_mem char(1) default 'F',
  ob_cond_grp_249_mem char(1) default 'F', ob_cond_grp_250_mem char(1) default 'F', ob_cond_grp_251_mem char(1) default 'F', ob_cond_grp_252_mem char(1) default 'F',
  ob_cond_grp_253_mem char(1) default 'F', ob_cond_grp_254_mem char(1) default 'F', ob_cond_grp_255_mem char(1) default 'F', ob_cond_grp_256_mem char(1) default 'F',
  ob_allow_substitute char(1) default 'F');
