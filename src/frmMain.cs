/*
 * Builds square-grid practice sheets for the characters in txtTarget and shows, saves or prints
 * them. Each character takes numCellPerChar consecutive cells, and the first numCellTrans of those
 * cells show it in gray. Every control change funnels into RefreshCellState, which recomputes the
 * page count and has trackPage_Scroll redraw the current page into backbuf; picPreview's Paint
 * only copies that bitmap. DrawCharMode draws the preview, the PNG files and the printed pages
 * alike by scaling its paper units to whatever Graphics it receives, and printing tracks its
 * position in curpage across PrintPage events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;

namespace cprac
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// comboPreset_SelectedIndexChanged indexes this array by the combo's SelectedIndex, so the
        /// entries must stay in the same order and number (seven) as the combo's items.
        /// </summary>
        string[] PresetList =
        {
"一右雨円王音下火花貝学気九休玉金空月犬見五口校左三山子四糸字耳七車手十出女" +
"小上森人水正生青夕石赤千川先早草足村大男竹中虫町天田土二日入年白八百文木本名" +
"目立力林六",
"引羽雲園遠何科夏家歌画回会海絵外角楽活間丸岩顔汽記帰弓牛魚京強教近兄形計元言" +
"原戸古午後語工公広交光考行高黄合谷国黒今才細作算止市矢姉思紙寺自時室社弱首秋" +
"週春書少場色食心新親図数西声星晴切雪船線前組走多太体台地池知茶昼長鳥朝直通弟" +
"店点電刀冬当東答頭同道読内南肉馬売買麦半番父風分聞米歩母方北毎妹万明鳴毛門夜" +
"野友用曜来里理話",
"悪安暗医委意育員院飲運泳駅央横屋温化荷開界階寒感漢館岸起期客究急級宮球去橋業" +
"曲局銀区苦具君係軽血決研県庫湖向幸港号根祭皿仕死使始指歯詩次事持式実写者主守" +
"取酒受州拾終習集住重宿所暑助昭消商章勝乗植申身神真深進世整昔全相送想息速族他" +
"打対待代第題炭短談着注柱丁帳調追定庭笛鉄転都度投豆島湯登等動童農波配倍箱畑発" +
"反坂板皮悲美鼻筆氷表秒病品負部服福物平返勉放味命面問役薬由油有遊予羊洋葉陽様" +
"落流旅両緑礼列練路和",
"愛案以衣位囲胃印英栄塩億加果貨課芽改械害各覚街完官管関観願希季紀喜旗器機議" +
"求泣救給挙漁共協鏡競極訓軍郡径型景芸欠結建健験固功好候航康告差菜最材昨札刷殺" +
"察参産散残士氏史司試児治辞失借種周祝順初松笑唱焼象照賞臣信成省清静席積折節説" +
"浅戦選然争倉巣束側続卒孫帯隊達単置仲貯兆腸低底停的典伝徒努灯堂働特得毒熱念敗" +
"梅博飯飛費必票標不夫付府副粉兵別辺変便包法望牧末満未脈民無約勇要養浴利陸良料" +
"量輪類令冷例歴連老労録",
"圧移因永営衛易益液演応往桜恩可仮価河過快賀解格確額刊幹慣眼基寄規技義逆久旧" +
"居許境均禁句群経潔件券険検限現減故個護効厚耕鉱構興講混査再災妻採際在財罪雑酸" +
"賛支志枝師資飼示似識質舎謝授修述術準序招承証条状常情織職制性政勢精製税責績接" +
"設舌絶銭祖素総造像増則測属率損退貸態団断築張提程適敵統銅導徳独任燃能破犯判版" +
"比肥非備俵評貧布婦富武復複仏編弁保墓報豊防貿暴務夢迷綿輸余預容略留領",
"異遺域宇映延沿我灰拡革閣割株干巻看簡危机貴揮疑吸供胸郷勤筋系敬警劇激穴絹権憲" +
"源厳己呼誤后孝皇紅降鋼刻穀骨困砂座済裁策冊蚕至私姿視詞誌磁射捨尺若樹収宗就衆" +
"従縦縮熟純処署諸除将傷障城蒸針仁垂推寸盛聖誠宣専泉洗染善奏窓創装層操蔵臓存尊" +
"宅担探誕段暖値宙忠著庁頂潮賃痛展討党糖届難乳認納脳派拝背肺俳班晩否批秘腹奮並" +
"陛閉片補暮宝訪亡忘棒枚幕密盟模訳郵優幼欲翌乱卵覧裏律臨朗論",
"亜哀握扱依威為尉偉違維慰緯壱逸芋姻陰隠韻詠影鋭疫悦越謁閲炎宴援煙猿鉛縁汚" +
"凹押欧殴翁奥憶虞乙卸穏佳架華菓渦嫁暇禍靴寡箇稼蚊雅餓介戒怪拐悔皆塊壊懐劾涯" +
"慨該概垣核殻郭較隔獲嚇穫岳掛潟括喝渇滑褐轄且刈甘汗缶肝冠陥乾勘患貫喚堪換敢" +
"棺款閑勧寛歓監緩憾還環艦鑑含頑企岐忌奇祈軌既飢鬼幾棋棄輝騎宜偽欺儀戯擬犠菊" +
"吉喫詰却脚虐及丘朽糾窮巨拒拠虚距御凶叫狂享況峡挟狭恐恭脅矯響驚仰暁凝斤菌琴" +
"緊謹襟吟駆愚偶遇隅屈掘繰勲薫刑茎契恵啓掲渓蛍傾携継慶憩鶏迎鯨撃傑肩倹兼剣軒" +
"圏堅嫌献遣賢謙繭顕懸幻玄弦孤弧枯雇誇鼓顧互呉娯悟碁孔巧甲江坑抗攻更拘肯侯恒" +
"洪荒郊香貢控慌硬絞項溝綱酵稿衡購拷剛豪克酷獄込昆恨婚紺魂墾懇佐唆詐鎖砕宰栽" +
"彩斎債催歳載剤崎削索酢搾錯咲撮擦桟惨傘暫旨伺刺祉肢施脂紫嗣雌賜諮侍滋慈璽軸" +
"疾執湿漆芝赦斜煮遮邪蛇勺酌釈爵寂朱狩殊珠趣寿需儒囚舟秀臭愁酬醜襲汁充柔渋銃" +
"獣叔淑粛塾俊瞬旬巡盾准殉循潤遵庶緒如叙徐升召匠床抄肖尚昇沼宵症祥称渉紹訟掌晶" +
"焦硝粧詔奨詳彰衝償礁鐘丈冗浄剰畳縄壌嬢錠譲醸殖飾触嘱辱伸辛侵津唇娠振浸紳診" +
"寝慎審震薪刃尽迅甚陣尋吹炊帥粋衰酔遂睡穂錘随髄枢崇据杉畝瀬是井姓征斉牲逝婿" +
"誓請斥析隻惜跡籍拙窃摂仙占扇栓旋践銑潜遷薦繊鮮禅漸繕阻租措粗疎訴塑礎双壮荘捜" +
"挿桑掃曹喪葬僧遭槽燥霜騒藻憎贈即促俗賊妥堕惰駄耐怠胎泰袋逮替滞滝択沢卓拓託" +
"濯諾濁但脱奪棚丹胆淡嘆端鍛弾壇恥致遅痴稚畜逐蓄秩窒嫡沖抽衷鋳駐弔挑彫眺釣脹" +
"超跳徴澄聴懲勅沈珍朕陳鎮墜塚漬坪呈廷抵邸亭貞帝訂逓偵堤艇締泥摘滴迭哲徹撤添殿" +
"斗吐途渡塗奴怒到逃倒凍唐桃透悼盗陶塔搭棟痘筒稲踏謄闘騰洞胴峠匿督篤凸突屯豚" +
"鈍曇軟尼弐尿妊忍寧粘悩濃把覇婆杯排廃輩培陪媒賠伯拍泊迫舶薄漠縛爆肌鉢髪伐抜" +
"罰閥帆伴畔般販搬煩頒範繁藩蛮盤妃彼披卑疲被扉碑罷避尾微匹泌姫漂苗描猫浜賓頻" +
"敏瓶扶怖附赴浮符普腐敷膚賦譜侮舞封伏幅覆払沸紛雰噴墳憤丙併柄塀幣弊壁癖偏遍" +
"捕浦舗募慕簿芳邦奉抱泡胞俸倣峰砲崩飽褒縫乏忙坊妨房肪某冒剖紡傍帽膨謀朴僕墨" +
"撲没堀奔翻凡盆麻摩磨魔埋膜又抹慢漫魅岬妙眠矛霧娘銘滅免茂妄盲耗猛網黙紋匁厄" +
"躍愉諭癒唯幽悠猶裕雄誘憂融与誉庸揚揺溶腰踊窯擁謡抑翼裸羅雷頼絡酪濫欄吏痢履" +
"離柳竜粒隆硫虜慮了涼猟陵僚寮療糧厘倫隣涙累塁励戻鈴零霊隷齢麗暦劣烈裂恋廉錬" +
"炉露郎浪廊楼漏賄惑枠湾腕"
        };

        /// <summary>
        /// Logical page size. DrawCharMode stretches these units over the target's visible area, so
        /// the grid keeps its proportions on screen, in a PNG and on paper.
        /// </summary>
        float PaperWidth = 210;
        float PaperHeight = 297;

        /// <summary>
        /// MarginSize applies on every side; MarginBottom is an extra band at the bottom that holds
        /// the page-number footer.
        /// </summary>
        float MarginSize = 10;
        float MarginBottom = 10;

        /// <summary>
        /// Keeps the 210:297 paper ratio, at ten pixels per paper unit.
        /// </summary>
        int PNGWidth = 2100;
        int PNGHeight = 2970;

        /// <summary>
        /// SavePNG overwrites the title with progress text and restores it from this value.
        /// </summary>
        string BaseTitle;

        /// <summary>
        /// The next page PrintPage will draw. butPrint_Click resets it to 1 before each print job.
        /// </summary>
        int curpage = 1;

        /// <summary>
        /// Sized once, to the preview's client area at load. It holds the last drawn page so Paint
        /// never redraws the grid.
        /// </summary>
        Bitmap backbuf;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // This must exist before the hsc_Scroll call below triggers the first draw.
            backbuf = new Bitmap(picPreview.ClientSize.Width, picPreview.ClientSize.Height);

            BaseTitle = Text;

            //インストールされているフォントの一覧の取得
            System.Drawing.Text.InstalledFontCollection ifc = new InstalledFontCollection();
            // Only families with a regular style are listed, because DrawCharMode builds its Font
            // without a style argument.
            foreach (FontFamily ff in ifc.Families)
            {
                if (ff.IsStyleAvailable(FontStyle.Regular))
                {
                    comboFont.Items.Add(ff.Name);
                }
            }

            // hsc_Scroll ignores its arguments, so calling it here fills in the three labels and
            // draws the first preview.
            hsc_Scroll(null, null);
        }

        private void comboPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting Text raises TextChanged, which refreshes the page count and the preview.
            txtTarget.Text = PresetList[comboPreset.SelectedIndex];
        }

        private void txtTarget_TextChanged(object sender, EventArgs e)
        {
            RefreshCellState();
        }

        private void numCharCol_ValueChanged(object sender, EventArgs e)
        {
            RefreshCellState();
        }

        private void hsc_Scroll(object sender, ScrollEventArgs e)
        {
            // Example: the default value 600 gives 0.6, which the "p1" format shows as 60.0%;
            // DrawCharMode uses the same ratio times the cell size as the font size.
            float flSize = ((float)hscSize.Value) / 1000;
            lblSize.Text = "文字サイズ:" + flSize.ToString("p1");

            // The offsets are centred on 1000, so the range 0..2000 maps to -1..+1 cell widths;
            // for example, 1100 shifts the gray character a tenth of a cell.
            float flLeft = ((float)(hscLeft.Value - 1000)) / 1000;
            lblLeft.Text = "微調整横:" + flLeft.ToString("p1");

            float flTop = ((float)(hscTop.Value - 1000)) / 1000;
            lblTop.Text = "微調整縦:" + flTop.ToString("p1");

            RefreshCellState();
        }

        private void RefreshCellState()
        {
            // Example: with 7 columns, 10 rows, 80 characters and 5 cells per character, there are
            // 70 cells per page and 400 cells are needed.
            int nCellTotal = (int)numCharRow.Value * (int)numCharCol.Value;
            int nCharTotal = txtTarget.Text.Length * (int)numCellPerChar.Value;
            
            // This is ceiling division: (400 + 69) / 70 = 6 pages. Empty text gives 0.
            int nPageTotal = (nCharTotal + (nCellTotal - 1)) / nCellTotal;
            trackPage.Maximum = nPageTotal;
            trackPage.Minimum = 1;

            // Called with null arguments to update the page label and redraw the preview.
            trackPage_Scroll(null, null);
        }

        /// <summary>
        /// This overload only matches the EventHandler signature for comboFont.
        /// </summary>
        private void RefreshCellState(object sender, EventArgs e)
        {
            RefreshCellState();
        }

        private void trackPage_Scroll(object sender, EventArgs e)
        {
            lblPage.Text = "ページ ：" + trackPage.Value.ToString() + "/" + trackPage.Maximum.ToString();
            // The page is drawn into the bitmap, and Invalidate then makes Paint copy it onto the
            // control.
            Graphics g = Graphics.FromImage(backbuf);
            DrawCharMode(g, trackPage.Value);
            g.Dispose();
            picPreview.Invalidate();
        }

        private void picPreview_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The bitmap is copied unscaled at the origin.
            g.DrawImage(backbuf, 0, 0);
        }

        /// <summary>
        /// The ScaleTransform below multiplies onto the incoming Graphics' transform, so each
        /// caller passes a fresh, unscaled Graphics.
        /// </summary>
        private void DrawCharMode(Graphics g, int page)
        {
            int nRow = (int)numCharRow.Value;
            int nCol = (int)numCharCol.Value;

            // Example for 7 columns and 10 rows: the cell is min(190/7, 267/10) = 26.7, so
            // flMarginX = (210 - 186.9) / 2 = 11.55 and flMarginY = (297 - 267 - 10) / 2 = 10.
            float flCellSize;
            float flMarginX;
            float flMarginY;

            //用紙のサイズを調整。余白を除いた幅/縦から1マスの大きさを取得する。
            //幅、縦のどちらが大きくならないように小さい方に合わせる。
            //この処理において漢字のマスには下余白が含まれる。
            flCellSize = Math.Min((PaperWidth - MarginSize * 2) / nCol, (PaperHeight - MarginSize * 2 - MarginBottom) / nRow);

            //中央寄せするための計算。
            flMarginX = (PaperWidth - flCellSize*nCol) / 2;
            // MarginBottom is left out of the centred area, so the grid ends at 297 - 10 - 10 =
            // 277, above the footer band.
            flMarginY = (PaperHeight - flCellSize*nRow - MarginBottom) / 2;

            // Clear runs before scaling, so it covers the whole surface.
            g.Clear(Color.White);
            //Printgraphicsを使用するときはDrawStringのサイズ計算で
            //ミリでなくピクセルを用いる必要があり、都度計算が必要となる。
            //DrawStringを多く呼ぶ本処理で、都度計算するのが無駄なため、
            //PrintGraphicsのデバイスコンテキストのページ単位をミリにしている。
            g.ScaleTransform(g.VisibleClipBounds.Width / PaperWidth, g.VisibleClipBounds.Height / PaperHeight);

            //罫線
            Pen objPen = new Pen(Color.Black, 1.0f);

            // nCol + 1 vertical lines and nRow + 1 horizontal lines close every cell.
            for (int x = 0; x <= nCol; x++)
            {
                g.DrawLine(objPen, flMarginX + flCellSize * x, flMarginY, flMarginX + flCellSize * x, PaperHeight - flMarginY - MarginBottom);
            }

            for (int y = 0; y <= nRow; y++)
            {
                g.DrawLine(objPen, flMarginX, flMarginY + flCellSize * y, PaperWidth - flMarginX, flMarginY + flCellSize * y);
            }
            objPen.Dispose();

            //文字の描画
            if (comboFont.Text != "" && (int)numCellPerChar.Value > 0 && page>0 )
            {
                // Both alignments are centred, so the DrawString point below is the character's
                // centre.
                StringFormat strf = new StringFormat();
                strf.Alignment = StringAlignment.Center;
                strf.LineAlignment = StringAlignment.Center;

                // The font size is the cell size times the size bar's ratio, e.g. 26.7 × 0.6 ≈ 16.
                Font fnt = new Font(comboFont.Text, flCellSize * (hscSize.Value / 1000f));

                objPen = new Pen(Brushes.Black, 0.2f);
                objPen.DashStyle = DashStyle.Dash;

                //このページのセルループ
                for (int x = 0; x < nCol; x++)
                {
                    for (int y = 0; y < nRow; y++)
                    {
                        // Cells are numbered down each column, and column x is drawn at nCol - 1 -
                        // x, so filling runs right to left, top to bottom. Example: page 2 of a
                        // 7×10 grid starts at cell 70, which with 5 cells per character is
                        // character 14 and, since 70 % 5 = 0, one of its gray cells.
                        int cell_no = (page - 1) * nRow * nCol + x * nRow + y;
                        {
                            // Cells past the end of the text get only the grid, with no guide
                            // lines or character.
                            if (cell_no / (int)numCellPerChar.Value < txtTarget.Text.Length)
                            {
                                //半透明文字の描画
                                if (cell_no % (int)numCellPerChar.Value < (int)numCellTrans.Value)
                                {
                                    // The character is centred in its cell, then shifted by the
                                    // left and top fine-tune fractions of a cell. Substring takes
                                    // one UTF-16 unit.
                                    g.DrawString(txtTarget.Text.Substring(cell_no / (int)numCellPerChar.Value, 1), fnt, Brushes.Gray,
                                        flMarginX + flCellSize * (nCol - 1 - x + 0.5f + (hscLeft.Value - 1000) / 1000f),
                                        flMarginY + flCellSize * (y + 0.5f + (hscTop.Value - 1000) / 1000f), strf);
                                }

                                //補助線の描画
                                g.DrawLine(objPen, flMarginX + flCellSize * (nCol - 1 - x + 0.5f), flMarginY + flCellSize * (y), flMarginX + flCellSize * (nCol - 1 - x + 0.5f), flMarginY + flCellSize * (y + 1));
                                // These two dashed lines form a cross through the cell centre.
                                g.DrawLine(objPen, flMarginX + flCellSize * (nCol - 1 - x), flMarginY + flCellSize * (y + .5f), flMarginX + flCellSize * (nCol - x), flMarginY + flCellSize * (y + .5f));
                            }
                        }
                    }
                }

                strf.Dispose();
                fnt.Dispose();
                objPen.Dispose();
            }

            {
                // The footer is centred horizontally, midway up the bottom band (y = 282 with the
                // defaults).
                StringFormat objSTF = new StringFormat();
                objSTF.Alignment = StringAlignment.Center;
                objSTF.LineAlignment = StringAlignment.Center;

                Font objFont = new Font("MS ゴシック", 5.0f);
                // The total comes from trackPage.Maximum, even when a PNG or a print page is
                // drawn.
                g.DrawString(page.ToString() + " / " + trackPage.Maximum.ToString(),
                            objFont, Brushes.Black, PaperWidth / 2, PaperHeight - MarginSize - MarginBottom / 2, objSTF);
                objFont.Dispose();
                objSTF.Dispose();
            }
        }

        /// <summary>
        /// Files are named prefix plus a three-digit page number, e.g. cprac001.png. The name is a
        /// relative path, so it resolves against the process's current directory.
        /// </summary>
        private void SavePNG(bool save_all)
        {
            string prefix= Microsoft.VisualBasic.Interaction.InputBox("ファイル名のプリフィックスを入力してください", "画像として保存", "cprac", -1, -1);
            // An empty prefix, which is also what InputBox returns on cancel, stops before
            // anything is written.
            if (prefix == "") return;

            try
            {
                // All pages are visited; without save_all, only the one shown in trackPage is
                // drawn.
                for (int page = 1; page <= trackPage.Maximum; page++)
                {
                    if (save_all || page==trackPage.Value)
                    {
                        this.Text = "保存中：" + page.ToString() + "ページ目";
                        // Lets the title update repaint while the loop holds the UI thread.
                        Application.DoEvents();

                        Bitmap bmp = new Bitmap(PNGWidth, PNGHeight);
                        Graphics g = Graphics.FromImage(bmp);
                        try
                        {
                            g.Clear(Color.White);
                            DrawCharMode(g, page);

                            string filename=prefix + page.ToString("000") + ".png";

                            bmp.Save(filename, ImageFormat.Png);
                        }
                        finally
                        {
                            g.Dispose();
                            bmp.Dispose();
                        }
                    }
                }
                MessageBox.Show("ファイルを作成しました。");
            }
            finally
            {
                this.Text = BaseTitle;
            }
        }

        private void butSaveCur_Click(object sender, EventArgs e)
        {
            SavePNG(false);
        }

        private void butSaveAll_Click(object sender, EventArgs e)
        {
            SavePNG(true);
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            // No pages means no text to print.
            if (trackPage.Maximum == 0) return;

            // The dialog's range defaults to every page.
            printDialog1.PrinterSettings.MinimumPage = 1;
            printDialog1.PrinterSettings.FromPage = 1;
            printDialog1.PrinterSettings.MaximumPage = trackPage.Maximum;
            printDialog1.PrinterSettings.ToPage = trackPage.Maximum;
            
            curpage = 1;

            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Only at the start of a pass does a partial range jump to FromPage; later pages in
            // that pass just increment.
            if (e.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages && curpage == 1 )
            {
                curpage = e.PageSettings.PrinterSettings.FromPage;
            }
            
            DrawCharMode(e.Graphics, curpage);

            // A pass ends at the last page or at ToPage. Copies is decremented as the count of
            // passes left, so two copies of pages 3–4 print 3, 4, 3, 4.
            if (curpage >= trackPage.Maximum || (e.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages && e.PageSettings.PrinterSettings.ToPage <= curpage))
            {

                //印刷部数を1減らし、0になったら終了
                if ( --e.PageSettings.PrinterSettings.Copies > 0)
                {
                    // Another copy is due, so curpage goes back to 1 and the check above moves it
                    // to FromPage again.
                    e.HasMorePages = true;
                    curpage = 1;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
            else
            {
                // Mid-pass, the next page follows.
                e.HasMorePages = true;
                curpage++;
            }
        }

    }
}
