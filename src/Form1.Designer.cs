using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BlackSmith_ChestLoot_Simulator
{
    public class Form1 : Form
    {
        public int total_slots;
        private IContainer components;

        private Button _GenerateButton;

        private Label _LootResult;

        private Label _DebugDatas;

        private Label _label1;

        private Label _label2;

        private Button _Copy;
        
        public Form1()
        {
            InitializeComponent();
        }

        public void GenerateButton_Click(object sender, EventArgs e)
        {
            Random rand;
            int slot_num;
            int[] slot_wgt = new int[8];

            rand = new Random();
            slot_num = rand.Next(3, 8 + 1);
            total_slots = 0;

            this.LootResult.Text = "";
            for (int i = 0; i <= (slot_num - 1); i++)
            {
                slot_wgt[i] = rand.Next(94);
            }

            LootResult.Text += Loot(rand, slot_wgt,  0,  14, slot_num, "リンゴ", 1, 3);
            LootResult.Text += Loot(rand, slot_wgt, 15,  29, slot_num, "パン", 1, 3);
            LootResult.Text += Loot(rand, slot_wgt, 30,  39, slot_num, "鉄", 1, 5);
            LootResult.Text += Loot(rand, slot_wgt, 40,  44, slot_num, "苗木", 3, 7);
            LootResult.Text += Loot(rand, slot_wgt, 45,  49, slot_num, "黒曜石", 3, 7);
            LootResult.Text += Loot(rand, slot_wgt, 50,  54, slot_num, "金", 1, 3);
            LootResult.Text += Loot(rand, slot_wgt, 55,  59, slot_num, "鉄ピ", 1, 1);
            LootResult.Text += Loot(rand, slot_wgt, 60,  64, slot_num, "鉄剣", 1, 1);
            LootResult.Text += Loot(rand, slot_wgt, 65,  69, slot_num, "頭", 1, 1);
            LootResult.Text += Loot(rand, slot_wgt, 70,  74, slot_num, "チェスプレ", 1, 1);
            LootResult.Text += Loot(rand, slot_wgt, 75,  79, slot_num, "レギンス", 1, 1);
            LootResult.Text += Loot(rand, slot_wgt, 80,  84, slot_num, "ブーツ", 1, 1);
            LootResult.Text += Loot(rand, slot_wgt, 85,  87, slot_num, "ダイヤ", 1, 3);
            LootResult.Text += Loot(rand, slot_wgt, 88,  90, slot_num, "サドル", 1, 1);
            LootResult.Text += Loot(rand, slot_wgt, 91,  91, slot_num, "鉄馬鎧", 1, 1);
            LootResult.Text += Loot(rand, slot_wgt, 92,  92, slot_num, "金馬鎧", 1, 1);
            LootResult.Text += Loot(rand, slot_wgt, 93,  93, slot_num, "ダイヤ馬鎧", 1, 1);
            LootResult.Text = LootResult.Text.TrimEnd('、');

            DebugDatas.Text = total_slots.ToString();
            if (27 < total_slots)
            {
                LootResult.Text = "---";
                DebugDatas.Text = "Over Slot (" + total_slots.ToString() + ")";
            }
        }

        public string Loot(Random rand, int[] weight, int minweight, int maxweight, int count, string itemname, int minstack, int maxstack)
        {
            int stack, piece;

            string result = "";
            for (int i = 0; i <= (count - 1); i++)
            {
                if (minweight <= weight[i] & weight[i] <= maxweight)
                {
                    stack = rand.Next(minstack, maxstack + 1);
                    if (-1 == result.IndexOf(itemname))
                    {
                        result = itemname;
                    }

                    while (0 < stack)
                    {
                        piece = rand.Next(1, stack + 1);
                        result += piece.ToString() + ", ";
                        stack -= piece;
                        total_slots += 1;
                    }
                }
            }

            if (2 <= result.Length)
            {
                result = result.Remove(result.Length - 2) + "、";
            }

            return result;
        }

        private void Copy_Click(object sender, EventArgs e)
        {
            if (LootResult.Text != "---")
            {
                System.Windows.Forms.Clipboard.SetText(LootResult.Text);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            GenerateButton = new Button();
            LootResult = new Label();
            DebugDatas = new Label();
            label1 = new Label();
            label2 = new Label();
            Copy = new Button();
            SuspendLayout();
            GenerateButton.Location = new Point(16, 17);
            GenerateButton.Margin = new Padding(5, 4, 5, 4);
            GenerateButton.Name = "GenerateButton";
            GenerateButton.Size = new Size(674, 52);
            GenerateButton.TabIndex = 0;
            GenerateButton.Text = "Generate";
            GenerateButton.UseVisualStyleBackColor = true;
            LootResult.AutoSize = true;
            LootResult.Location = new Point(69, 86);
            LootResult.Margin = new Padding(5, 0, 5, 0);
            LootResult.Name = "LootResult";
            LootResult.Size = new Size(23, 17);
            LootResult.TabIndex = 1;
            LootResult.Text = "---";
            DebugDatas.AutoSize = true;
            DebugDatas.Location = new Point(105, 116);
            DebugDatas.Margin = new Padding(5, 0, 5, 0);
            DebugDatas.Name = "DebugDatas";
            DebugDatas.Size = new Size(23, 17);
            DebugDatas.TabIndex = 2;
            DebugDatas.Text = "---";
            label1.AutoSize = true;
            label1.Location = new Point(16, 86);
            label1.Margin = new Padding(5, 0, 5, 0);
            label1.Name = "label1";
            label1.Size = new Size(52, 17);
            label1.TabIndex = 3;
            label1.Text = "Result:";
            label2.AutoSize = true;
            label2.Location = new Point(18, 116);
            label2.Margin = new Padding(5, 0, 5, 0);
            label2.Name = "label2";
            label2.Size = new Size(86, 17);
            label2.TabIndex = 4;
            label2.Text = "Debug Data:";
            Copy.Location = new Point(16, 145);
            Copy.Name = "Copy";
            Copy.Size = new Size(106, 23);
            Copy.TabIndex = 5;
            Copy.Text = "Result Copy";
            Copy.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new SizeF(8.0f, 17.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(704, 180);
            Controls.Add(Copy);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(DebugDatas);
            Controls.Add(LootResult);
            Controls.Add(GenerateButton);
            Font = new Font("源暎ゴシックP Regular", 9.749998f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            Margin = new Padding(5, 4, 5, 4);
            Name = "Form1";
            Text = "BlackSmith ChestLoot Simulator v1.0.1";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual Button GenerateButton
        {
            get
            {
                return _GenerateButton;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(GenerateButton_Click);
                if (_GenerateButton != null)
                {
                    _GenerateButton.Click -= eventHandler;
                }

                _GenerateButton = value;
                if (_GenerateButton != null)
                {
                    _GenerateButton.Click += eventHandler;
                }
            }
        }

        internal virtual Label LootResult
        {
            get
            {
                return _LootResult;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LootResult = value;
            }
        }

        internal virtual Label DebugDatas
        {
            get
            {
                return _DebugDatas;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _DebugDatas = value;
            }
        }

        internal virtual Label label1
        {
            get
            {
                return _label1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _label1 = value;
            }
        }

        internal virtual Label label2
        {
            get
            {
                return _label2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _label2 = value;
            }
        }

        internal virtual Button Copy
        {
            get
            {
                return _Copy;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(Copy_Click);
                if (_Copy != null)
                {
                    _Copy.Click -= eventHandler;
                }

                _Copy = value;
                if (_Copy != null)
                {
                    _Copy.Click += eventHandler;
                }
            }
        }
    }
}
